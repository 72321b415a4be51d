/*
 * Resolves operator applications within the mafhuw struct. pqbyza is the entry point for a
 * one-operand operation. It first handles mafhzb operand types whose underlying type has ujmpey by
 * converting the operand, recursing and converting the result back. Otherwise it takes operator
 * kind, operand kind and flags from pqbyyz, lets pqbyzb bind directly or gather nuwlza candidates,
 * and picks one candidate with a two-pass ranking through pqbyze. The chosen candidate is applied
 * through its tywapl delegate, or through pqbyzd or pqbyzj. pqbyyx and pqbyyy do the matching work
 * for nuwlyq entries that describe a pair of operand types.
 */
using System;
using System.Collections.Generic;

namespace AlleNo.Extensions
{
  internal partial struct mafhuw
  {
    /// <summary>
    /// Adds nuwlyq entries for a two-operand case to results. Every early exit returns the same
    /// flag that result starts with, and only the mafhzc branches flip it. Work proceeds only when
    /// oddsgh equals one constant kind and each operand type matches its counterpart. When it
    /// reaches the end, it adds an entry with chosen as both types and pqbyzx as the delegate.
    /// </summary>
    private bool pqbyyx( List<mafhuw.nuwlyq> results, mafhuw.nuwlyo operands )
    {
      mafhuy kind = operands.oddsgh;
      if ( ( int ) kind != maflmq.lhgaqa( 34 ) )
        return maflmq.lhgaqa( 1 ) != 0;
      // The casts to object make these reference comparisons, so equal but distinct type instances
      // fail.
      if ( ( object ) operands.oddsgc != ( object ) operands.oddsge )
        return maflmq.lhgaqa( 1 ) != 0;
      if ( ( object ) operands.oddsgd != ( object ) operands.oddsgf )
        return maflmq.lhgaqa( 1 ) != 0;
      bool result = maflmq.lhgaqa( 1 ) != 0;
      mafhzh left = operands.oddsgc;
      mafhzh right = operands.oddsgd;
      mafhzh objectType = this.pqbyws( ( mafhur ) ( uint ) maflmq.lhgaqa( 30 ) );
      mafhzh chosen = null;
      // When both sides are mafhzc, the pair settles on the type held in objectType at once, and
      // no boolType entry is considered.
      if ( left is mafhzc && right is mafhzc )
      {
        chosen = objectType;
        result = maflmq.lhgaqa( 0 ) != 0;
      }
      else
      {
        mafhzh boolType = this.pqbyws( ( mafhur ) ( uint ) maflmq.lhgaqa( 35 ) );
        // This pqbyzy entry needs both operand expressions to pass pqbyvo against the type in
        // boolType and neither side to have ujmpes. Once added, it stays in results even if a
        // later check returns early.
        if ( this.pqbyvo( operands.oddsfw, boolType ) && this.pqbyvo( operands.oddsfx, boolType ) && !left.ujmpes && !right.ujmpes )
          results.Add( new mafhuw.nuwlyq( boolType, boolType, new mafhuw.nuwlyt( this.pqbyzy ), ( mafhvp ) maflmq.lhgaqa( 0 ), ( mafhvq ) maflmq.lhgaqa( 1 ), ( mafhvs ) maflmq.lhgaqa( 6 ) ) );
        // Both sides must have vtqkkb equal to the same constant. A mafhzc right side is exempt
        // from this check, but a mafhzc left side is not.
        if ( ( int ) left.vtqkkb != maflmq.lhgaqa( 25 ) )
          return maflmq.lhgaqa( 1 ) != 0;
        if ( !( right is mafhzc ) && ( int ) right.vtqkkb != maflmq.lhgaqa( 25 ) )
          return maflmq.lhgaqa( 1 ) != 0;
        if ( right is mafhzc || left is mafhzc )
        {
          result = maflmq.lhgaqa( 0 ) != 0;
          chosen = objectType;
        }
        else
        {
          // At least one direction of pqbywb must hold between the two types; otherwise no final
          // entry is added.
          if ( !this.pqbywb( left, right, ( mafhvd ) maflmq.lhgaqa( 0 ) ) && !this.pqbywb( right, left, ( mafhvd ) maflmq.lhgaqa( 0 ) ) )
            return maflmq.lhgaqa( 1 ) != 0;
          // Each side is normalized the same way. Sides with ujmpez, sides passing maycev for a
          // constant special type, or sides for which hxxeva holds against boolType become the
          // objectType type. mafhyz sides become another looked-up type. Any other side must have
          // ujmpfa, or the method returns.
          if ( left.ujmpez || left.maycev( ( mafhur ) ( uint ) maflmq.lhgaqa( 34 ) ) || mafhxh.hxxeva( left, boolType ) )
            left = objectType;
          else if ( left is mafhyz )
            left = this.pqbyws( ( mafhur ) ( uint ) maflmq.lhgaqa( 37 ) );
          else if ( !left.ujmpfa )
            return maflmq.lhgaqa( 1 ) != 0;
          if ( right.ujmpez || right.maycev( ( mafhur ) ( uint ) maflmq.lhgaqa( 34 ) ) || mafhxh.hxxeva( right, boolType ) )
            right = objectType;
          else if ( right is mafhyz )
            right = this.pqbyws( ( mafhur ) ( uint ) maflmq.lhgaqa( 37 ) );
          else if ( !right.ujmpfa )
            return maflmq.lhgaqa( 1 ) != 0;
          // chosen becomes left when hxxeva(right, left) holds, otherwise right when the reverse
          // holds; if neither holds, chosen stays null.
          if ( mafhxh.hxxeva( right, left ) )
            chosen = left;
          else if ( mafhxh.hxxeva( left, right ) )
            chosen = right;
        }
      }
      results.Add( new mafhuw.nuwlyq( chosen, chosen, new mafhuw.nuwlyt( this.pqbyzx ), ( mafhvp ) maflmq.lhgaqa( 1 ), ( mafhvq ) maflmq.lhgaqa( 1 ), ( mafhvs ) maflmq.lhgaqa( 19 ) ) );
      return result;
    }
    /// <summary>
    /// Ranks two nuwlyq entries for a pair of types. If both report doqlbc, it compares their
    /// clyfcv and clyfcw members with pqbyvk; otherwise it compares the doqlbg and doqlbh types
    /// with pqbyvl. The first comparison sets the base score (-1 or one of two constants). The
    /// second can only move that score by lhgaqa(0) in either direction.
    /// </summary>
    private int pqbyyy( mafhuw.nuwlyq left, mafhuw.nuwlyq right, mafhzh firstType, mafhzh secondType )
    {
      mafhve firstComparison;
      mafhve secondComparison;
      if ( left.doqlbc() && right.doqlbc() )
      {
        firstComparison = this.pqbyvk( left.clyfcv, right.clyfcv, firstType );
        secondComparison = this.pqbyvk( left.clyfcw, right.clyfcw, secondType );
      }
      else
      {
        firstComparison = this.pqbyvl( left.doqlbg(), right.doqlbg(), firstType );
        secondComparison = this.pqbyvl( left.doqlbh(), right.doqlbh(), secondType );
      }
      int num;
      if ( ( int ) firstComparison != maflmq.lhgaqa( 0 ) )
      {
        if ( ( int ) firstComparison != maflmq.lhgaqa( 5 ) )
          num = maflmq.lhgaqa( 1 );
        else
          num = maflmq.lhgaqa( 0 );
      }
      else
        num = -1;
      if ( ( int ) secondComparison == maflmq.lhgaqa( 0 ) )
        num -= maflmq.lhgaqa( 0 );
      else if ( ( int ) secondComparison == maflmq.lhgaqa( 5 ) )
        num += maflmq.lhgaqa( 0 );
      return num;
    }
    /// <summary>
    /// Maps an operation kind to its operator kind, operand kind and flags. The switch works on the
    /// kind's offset from a base constant, so it covers six consecutive kinds. Two further kinds,
    /// matched in default, reuse the operand and operator kinds of cases 4 and 5 but start from
    /// different flags. Any other kind throws the exception from mafhuf.vtclcz.
    /// </summary>
    private static ValueTuple<mafhvu, mafhvn, mafhvy> pqbyyz( mafhup kind, bool isChecked )
    {
      mafhvu operatorKind;
      mafhvn operandKind;
      mafhvy flags = ( mafhvy ) maflmq.lhgaqa( 1 );
      switch ( ( int ) ( uint ) kind - maflmq.lhgaqa( 303 ) )
      {
        case 0:
          operandKind = ( mafhvn ) maflmq.lhgaqa( 1 );
          operatorKind = ( mafhvu ) maflmq.lhgaqa( 31 );
          break;
        case 1:
          // When isChecked is set, cases 1, 4 and 5 replace flags with the checked value, while
          // the two default kinds OR it into their own starting flags.
          if ( isChecked )
            flags = ( mafhvy ) maflmq.lhgaqa( 2205 );
          operandKind = ( mafhvn ) maflmq.lhgaqa( 0 );
          operatorKind = ( mafhvu ) maflmq.lhgaqa( 45 );
          break;
        case 2:
          operandKind = ( mafhvn ) maflmq.lhgaqa( 5 );
          operatorKind = ( mafhvu ) maflmq.lhgaqa( 368 );
          break;
        case 3:
          operandKind = ( mafhvn ) maflmq.lhgaqa( 6 );
          operatorKind = ( mafhvu ) maflmq.lhgaqa( 303 );
          break;
        case 4:
          if ( isChecked )
            flags = ( mafhvy ) maflmq.lhgaqa( 2205 );
          operandKind = ( mafhvn ) maflmq.lhgaqa( 7 );
          operatorKind = ( mafhvu ) maflmq.lhgaqa( 336 );
          break;
        case 5:
          if ( isChecked )
            flags = ( mafhvy ) maflmq.lhgaqa( 2205 );
          operandKind = ( mafhvn ) maflmq.lhgaqa( 7 );
          operatorKind = ( mafhvu ) maflmq.lhgaqa( 367 );
          break;
        default:
          if ( ( int ) ( uint ) kind == maflmq.lhgaqa( 375 ) )
          {
            flags = ( mafhvy ) maflmq.lhgaqa( 8 );
            if ( isChecked )
              flags = ( mafhvy ) ( ( int ) flags | maflmq.lhgaqa( 2205 ) );
            operandKind = ( mafhvn ) maflmq.lhgaqa( 7 );
            operatorKind = ( mafhvu ) maflmq.lhgaqa( 336 );
          }
          else if ( ( int ) ( uint ) kind == maflmq.lhgaqa( 387 ) )
          {
            flags = ( mafhvy ) maflmq.lhgaqa( 8 );
            if ( isChecked )
              flags = ( mafhvy ) ( ( int ) flags | maflmq.lhgaqa( 2205 ) );
            operandKind = ( mafhvn ) maflmq.lhgaqa( 7 );
            operatorKind = ( mafhvu ) maflmq.lhgaqa( 367 );
          }
          else
            throw mafhuf.vtclcz();
          break;
      }
      return new ValueTuple<mafhvu, mafhvn, mafhvy>( operatorKind, operandKind, flags );
    }
    /// <summary>
    /// Resolves a one-operand operation and returns the bound expression. A mafhzb operand whose
    /// underlying type has ujmpey is converted to the donwtp form of a looked-up type, resolved
    /// recursively, and the result is converted back to the mafhzb type.
    /// </summary>
    public mafhxz pqbyza( mafhup kind, mafhxz operand )
    {
      mafhzh operandType = operand.rtnivk;
      mafhzb nullableType = ( object ) operandType as mafhzb;
      if ( nullableType != null )
      {
        mafhzh underlying = nullableType.vtqkjx;
        if ( underlying.ujmpey )
        {
          mafhur target;
          // The underlying vtqkkb, taken as an offset from a constant, picks one of three target
          // special types, with a fallback for every other value.
          switch ( ( int ) underlying.vtqkkb - maflmq.lhgaqa( 20 ) )
          {
            case 0:
              target = ( mafhur ) ( uint ) maflmq.lhgaqa( 25 );
              break;
            case 1:
              target = ( mafhur ) ( uint ) maflmq.lhgaqa( 6 );
              break;
            case 2:
              target = ( mafhur ) ( uint ) maflmq.lhgaqa( 32 );
              break;
            default:
              target = ( mafhur ) ( uint ) maflmq.lhgaqa( 5 );
              break;
          }
          return this.pqbyvy( this.pqbyza( kind, this.pqbyvy( operand, mafhzk.donwtp( this.pqbyws( target ) ) ) ), nullableType );
        }
      }
      // isChecked comes from this.hjkaqv.rjekhj, so one kind can yield different flags depending
      // on that context.
      ValueTuple<mafhvu, mafhvn, mafhvy> valueTuple = mafhuw.pqbyyz( kind, this.hjkaqv.rjekhj );
      mafhvu operatorKind = valueTuple.Item1;
      mafhvn operandKind = valueTuple.Item2;
      mafhvy flags = valueTuple.Item3;
      // mask is lhgaqa(0) shifted left by operandKind masked with a constant; pqbyzb tests it
      // against another constant.
      mafhvo mask = ( mafhvo ) ( maflmq.lhgaqa( 0 ) << ( ( int ) operandKind & maflmq.lhgaqa( 310 ) ) );
      List<mafhuw.nuwlza> candidates = new List<mafhuw.nuwlza>();
      mafhxz converted;
      // pqbyzb either binds the operation itself, which makes this method return converted at
      // once, or fills candidates for the selection below.
      mafhvm outcome = this.pqbyzb( operand, operandKind, mask, operatorKind, flags, candidates, out converted );
      int best = candidates.Count - maflmq.lhgaqa( 0 );
      if ( ( int ) outcome == maflmq.lhgaqa( 5 ) )
        return converted;
      if ( ( int ) outcome != 0 )
      {
        // When pqbyzc does not settle the choice, an empty candidate list throws pqbyxh; otherwise
        // a unique best candidate is chosen in two passes.
        if ( !this.pqbyzc( operand, mask, candidates ) )
        {
          if ( candidates.Count == 0 )
            throw this.pqbyxh( operand, null );
          best = maflmq.lhgaqa( 1 );
          if ( candidates.Count != maflmq.lhgaqa( 0 ) )
          {
            // First pass keeps a running best. A zero comparison clears best to -1 as a tie, so
            // the next candidate becomes best. A comparison above a constant moves best to the
            // current index.
            for ( int index = maflmq.lhgaqa( 0 ); index < candidates.Count; index += maflmq.lhgaqa( 0 ) )
            {
              if ( best < maflmq.lhgaqa( 1 ) )
              {
                best = index;
              }
              else
              {
                int comparison = this.pqbyze( candidates[ best ], candidates[ index ], operandType );
                if ( comparison == 0 )
                  best = -1;
                else if ( comparison > maflmq.lhgaqa( 1 ) )
                  best = index;
              }
            }
            if ( best < maflmq.lhgaqa( 1 ) )
              throw this.pqbzah( operand, null );
            // Second pass re-checks the survivor against every other candidate, because a rival
            // dropped in an earlier tie may never have met later winners. Any comparison at or
            // above a constant throws pqbzah.
            for ( int index = maflmq.lhgaqa( 1 ); index < candidates.Count; index += maflmq.lhgaqa( 0 ) )
            {
              if ( index != best && this.pqbyze( candidates[ best ], candidates[ index ], operandType ) >= maflmq.lhgaqa( 1 ) )
                throw this.pqbzah( operand, null );
            }
          }
        }
        else
          best = candidates.Count - maflmq.lhgaqa( 0 );
      }
      mafhuw.nuwlza selected = candidates[ best ];
      // A candidate without a tywapl delegate is usable only for one constant operand kind,
      // through pqbyzj; otherwise pqbyxh is thrown.
      if ( selected.tywapl == null )
      {
        if ( ( int ) operandKind == maflmq.lhgaqa( 7 ) )
          return this.pqbyzj( operatorKind, flags, operand, selected );
        throw this.pqbyxh( operand, null );
      }
      if ( selected.hlatok() )
        return this.pqbyzd( operatorKind, flags, operand, selected );
      // A mafhxy operand is rewrapped by mafhvx.coeabk with its own rtnivk type before conversion.
      if ( operand is mafhxy )
        operand = ( mafhxz ) mafhvx.coeabk( operand.rtnivk, operand );
      // Conversion to the candidate's hlatom type is tried with pqbyvs first, and pqbyvz is used
      // only if that yields null.
      mafhxz argument = this.pqbyvs( operand, selected.hlatom() );
      if ( argument == null )
        argument = this.pqbyvz( operand, selected.hlatom(), ( mafhvd ) maflmq.lhgaqa( 0 ) );
      return selected.tywapl( this, operatorKind, flags, argument );
    }
    /// <summary>
    /// Gives pqbyza one of three outcomes: an early outcome with converted null, a candidate
    /// outcome after adding one nuwlza, or the outcome carrying converted when the operation binds
    /// directly.
    /// </summary>
    private mafhvm pqbyzb( mafhxz operand, mafhvn operandKind, mafhvo mask, mafhvu operatorKind, mafhvy flags, List<mafhuw.nuwlza> candidates, out mafhxz converted )
    {
      converted = ( mafhxz ) null;
      mafhzh operandType = operand.rtnivk;
      mafhzh underlying = operandType.jcyffa();
      // When ujmpeq is false, specialType takes a constant instead of ujmper.
      mafhur specialType = ( mafhur ) ( uint ) ( underlying.ujmpeq ? ( int ) ( uint ) underlying.ujmper : maflmq.lhgaqa( 46 ) );
      if ( ( uint ) specialType <= ( uint ) maflmq.lhgaqa( 32 ) )
        return ( mafhvm ) maflmq.lhgaqa( 0 );
      // For ujmpey underlying types, the operation needs mask to share bits with a constant. The
      // single candidate's type comes from ujmpee.plvmuq() of operandType cast to mafhyx. It gets
      // the pqbzab delegate for one operand kind and a null delegate otherwise.
      if ( underlying.ujmpey )
      {
        if ( ( ( int ) mask & maflmq.lhgaqa( 24 ) ) == 0 )
          return ( mafhvm ) maflmq.lhgaqa( 0 );
        if ( ( int ) operandKind == maflmq.lhgaqa( 5 ) )
        {
          candidates.Add( new mafhuw.nuwlza( ( mafhzh ) ( ( mafhyx ) ( object ) operandType ).ujmpee.plvmuq(), new mafhuw.nuwlyu( this.pqbzab ), ( mafhvq ) maflmq.lhgaqa( 1 ), ( mafhvt ) maflmq.lhgaqa( 5 ) ) );
        }
        else
        {
          candidates.Add( new mafhuw.nuwlza( ( mafhzh ) ( ( mafhyx ) ( object ) operandType ).ujmpee.plvmuq(), ( mafhuw.nuwlyu ) null, ( mafhvq ) maflmq.lhgaqa( 1 ), ( mafhvt ) maflmq.lhgaqa( 20 ) ) );
        }
        return ( mafhvm ) maflmq.lhgaqa( 1 );
      }
      // For this operand kind, the operation becomes an assignment. The operator kind is shifted
      // into another range by the difference of two constants and bound against a placeholder of
      // operandType.
      if ( ( int ) operandKind == maflmq.lhgaqa( 7 ) )
      {
        mafhxv placeholder = mafhvx.coeabw( ( mafhvy ) maflmq.lhgaqa( 1 ), operandType, null );
        mafhxz result = this.pqbyxb( ( mafhvu ) ( ( int ) operatorKind - maflmq.lhgaqa( 336 ) + maflmq.lhgaqa( 301 ) ), placeholder );
        if ( result == null )
          return ( mafhvm ) maflmq.lhgaqa( 0 );
        // A result whose type differs from operandType is converted back with pqbyvu, so the
        // assignment stores the operand's own type; a null result type is left as is.
        if ( result.rtnivk != null && ( object ) result.rtnivk != ( object ) operandType )
          result = this.pqbyvu( result, operandType );
        mafhxw assignment = mafhvx.coeabx( ( mafhvy ) ( maflmq.lhgaqa( 1129 ) | ( int ) flags ), operandType, operand, result );
        this.pqbyxl( operand, ( mafhvr ) maflmq.lhgaqa( 0 ) );
        // Links the placeholder back to the assignment built over its result.
        placeholder.cnpqsn = assignment;
        converted = assignment;
        return ( mafhvm ) maflmq.lhgaqa( 5 );
      }
      mafhxz direct = this.pqbyxb( operatorKind, operand );
      if ( direct == null )
        return ( mafhvm ) maflmq.lhgaqa( 0 );
      converted = direct;
      return ( mafhvm ) maflmq.lhgaqa( 5 );
    }
    /// <summary>
    /// Applies a candidate whose hlatok is set. Operands of type mafhzc throw pqbyxh first. pqbyyq
    /// splits the operand into target and value using hlatom and hlatol, and tywapl is applied to
    /// the value. The coeace node is built on the target with the candidate type, and flags are
    /// ORed into its rtnivh.
    /// </summary>
    private mafhyb pqbyzd( mafhvu operatorKind, mafhvy flags, mafhxz operand, mafhuw.nuwlza candidate )
    {
      mafhzb candidateType = ( object ) candidate.hlatom() as mafhzb;
      if ( operand.rtnivk is mafhzc )
        throw this.pqbyxh( operand, null );
      mafhxz target;
      mafhxz value;
      this.pqbyyq( operand, candidate.hlatom(), candidate.hlatol(), out target, out value );
      mafhxz applied = candidate.tywapl( this, operatorKind, flags, value );
      this.pqbyvz( applied, candidateType, ( mafhvd ) maflmq.lhgaqa( 1 ) );
      mafhyp node = mafhvx.coeace( operatorKind, candidateType, target );
      node.rtnivh |= flags;
      return node;
    }
    /// <summary>
    /// Ranks two nuwlza candidates for pqbyza. It uses pqbyvk on tywapi when both report hlatoj,
    /// otherwise pqbyvl on hlatom. The result maps to -1 or one of two constants, the same mapping
    /// pqbyyy gives its first comparison.
    /// </summary>
    private int pqbyze( mafhuw.nuwlza left, mafhuw.nuwlza right, mafhzh type )
    {
      mafhve comparison;
      if ( left.hlatoj() && right.hlatoj() )
        comparison = this.pqbyvk( left.tywapi, right.tywapi, type );
      else
        comparison = this.pqbyvl( left.hlatom(), right.hlatom(), type );
      int num;
      if ( ( int ) comparison != maflmq.lhgaqa( 0 ) )
      {
        if ( ( int ) comparison != maflmq.lhgaqa( 5 ) )
          num = maflmq.lhgaqa( 1 );
        else
          num = maflmq.lhgaqa( 0 );
      }
      else
        num = -1;
      return num;
    }
    /// <summary>
    /// Forwards a two-operand application to binder.pqbzad, passing the ujmper of the left
    /// operand's type.
    /// </summary>
    private static mafhyb pqbyzf( mafhuw binder, mafhvu operatorKind, mafhvy flags, mafhxz left, mafhxz right )
    {
      return binder.pqbzad( operatorKind, flags, left, right, left.rtnivk.ujmper );
    }
    /// <summary>
    /// One-operand form of the same forwarding, with null as the second operand.
    /// </summary>
    private static mafhyb pqbyzg( mafhuw binder, mafhvu operatorKind, mafhvy flags, mafhxz operand )
    {
      return binder.pqbzad( operatorKind, flags, operand, null, operand.rtnivk.ujmper );
    }
  }
}
