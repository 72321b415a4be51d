/*
 * Extension methods that check a tree of pymprj entries against their declared items and cache
 * each entry's outcome in its nullable tgrkcu field. dswqjo resolves a node to an entry, either
 * directly or through a pymprn link's nyfaon. It then checks the entry's hugvtc parent, its
 * key/value pairs through ValidateEntries, and each child in hugvtg that has no outcome yet,
 * recursing as it goes. ValidateEntries walks items and values together and stops at the first
 * pair that ValidateEntry rejects. ValidateEntry tests item flags against the value and against
 * candidates from pymprw.tmiqjr using IsWithin, and throws through pympss.eblvuv instead of
 * returning when the flags select reporting.
 */
using IronXL.Exceptions;
using IronXL.Formatting;
using IronXL.Xml.Dml;

namespace AlleNo.Extensions
{
    static class pympri
    {
        public static bool dswqjo(
            this pymprt node, pymprh flags )
        {
            // The node is replaced by the result of cxscau before the type tests, so the tests
            // below apply to that result and not to the argument.
            node = node.cxscau( pymsha.mckicj( 1 ) != 0 );

            var entry = node as pymprj;
            if( entry == null )
            {
                // A pymprn link is followed with nyfaon to reach its entry; a node that is neither
                // kind returns at once and caches nothing.
                var link = node as pymprn;
                if( link == null )
                {
                    return pymsha.mckicj( 0 ) != 0;
                }

                entry = link.nyfaon( );
            }

            // An entry whose hugvth list is empty is settled here: its outcome is cached, and
            // neither the parent nor the children are visited.
            if( entry.hugvth.sigeol == 0 )
            {
                entry.tgrkcu = pymsha.mckicj( 1 ) != 0;
                return pymsha.mckicj( 0 ) != 0;
            }

            // A cached value that tests false returns at once. A cached value that tests true
            // returns only when flags carry the mckicj(6) mask, and otherwise falls through to a
            // fresh check.
            if( entry.tgrkcu.HasValue )
            {
                if( !entry.tgrkcu.GetValueOrDefault( ) )
                {
                    return pymsha.mckicj( 0 ) != 0;
                }

                if( ( (int)flags & pymsha.mckicj( 6 ) ) != 0 )
                {
                    return pymsha.mckicj( 1 ) != 0;
                }
            }

            var keys = entry.hugvtd.mjoplu( );
            var sources = entry.hugvtg;
            var targets = entry.hugvth;

            // The parent is checked when it has no cached outcome, or when flags carry the
            // mckicj(0) mask, which the child loop below adds on its recursive calls. A failing
            // parent makes this entry fail too.
            if( entry.hugvtc != null &&
                ( ( (int)flags & pymsha.mckicj( 0 ) ) != 0 || !entry.hugvtc.tgrkcu.HasValue ) )
            {
                if( !dswqjo( entry.hugvtc, flags ) )
                {
                    entry.tgrkcu = pymsha.mckicj( 0 ) != 0;
                    return pymsha.mckicj( 1 ) != 0;
                }
            }

            // Pairs are compared only when keys has more than mckicj(1) elements. Only the
            // mckicj(6) part of flags is passed on, and outerScope is null.
            if( keys.sigeol > pymsha.mckicj( 1 ) )
            {
                if( !ValidateEntries( entry.hugvtd, keys, sources, targets, null,
                        (pymprh)( (int)flags & pymsha.mckicj( 6 ) ) ) )
                {
                    entry.tgrkcu = pymsha.mckicj( 0 ) != 0;
                    return pymsha.mckicj( 1 ) != 0;
                }
            }

            // Children that are not entries after cxscau, or that already hold an outcome, are
            // skipped. A child whose tgrkcu tests true after its own check fails this entry and
            // ends the loop.
            for( int i = pymsha.mckicj( 1 ); i < sources.sigeol; i += pymsha.mckicj( 0 ) )
            {
                var child = sources[ i ].cxscau( pymsha.mckicj( 0 ) != 0 ) as pymprj;
                if( child == null || child.tgrkcu.HasValue )
                {
                    continue;
                }

                dswqjo( child, (pymprh)( (int)flags | pymsha.mckicj( 0 ) ) );
                if( child.tgrkcu.GetValueOrDefault( ) )
                {
                    entry.tgrkcu = pymsha.mckicj( 0 ) != 0;
                    return pymsha.mckicj( 1 ) != 0;
                }
            }

            // Reaching here means the parent, the pairs and the children all passed, so a passing
            // outcome is stored.
            entry.tgrkcu = pymsha.mckicj( 1 ) != 0;
            return pymsha.mckicj( 0 ) != 0;
        }

        /// <summary>
        /// Compares the table's tcelcm values with the items of nprtqp() when there are more than
        /// mckicj(1) values; tcelcm serves as both values and outerScope, and the result is
        /// discarded, so only a thrown error has any effect.
        /// </summary>
        public static void dswqjp(
            this pympsh table )
        {

            if( table.tcelcm.sigeol > pymsha.mckicj( 1 ) )
            {
                ValidateEntries(
                    table.nprtqp( ),
                    table.nprtqp( ).qfpfww, table.tcelcm,
                    table.nprtqn( ).hugvth,
                    table.tcelcm, (pymprh)pymsha.mckicj( 1 ) );
            }
        }

        /// <summary>
        /// Pairs items[i] with values[i] by index, so values needs an element for every index
        /// reached in items, and each item must cast to pymprx. It returns on the first rejection
        /// without checking the rest.
        /// </summary>
        private static bool ValidateEntries(
            this pymppr owner,
            pympru items,
            pympru values,
            pympru scope,
            pympru outerScope,
            pymprh flags )
        {

            for ( int i = pymsha.mckicj( 1 ); i < items.sigeol
            ; i += pymsha.mckicj( 0 ) )
            {
                var item = (pymprx)items[ i ];
                var value = values[ i ];
                if( !( ValidateEntry( owner, item
                    , value, scope, outerScope, flags ) ) )
                {
                    return pymsha.mckicj( 1 ) != 0;
                }

            }

            return pymsha.mckicj( 0 ) != 0;
        }

        private static bool ValidateEntry( this pymppr owner,
            pymprx item,
            pymprt value,
            pympru scope,
            pympru outerScope,
            pymprh flags )
        {
            // report decides whether a failure throws an error that carries its own code together
            // with the owner, item and value, or just returns the failing result.
            bool report = ( (int)flags & pymsha.mckicj( 6 ) ) == pymsha.mckicj( 1 );

            // An item with wtmfkl needs a value with wtmfkr; otherwise the check fails with code
            // 3978.
            if( item.wtmfkl && !value.wtmfkr )
            {
                if( report )
                {
                    pympso[] args = new pympso[ pymsha.mckicj( 5 ) ];
                    args[ pymsha.mckicj( 1 ) ] = (pympso)owner;
                    args[ pymsha.mckicj( 0 ) ] = new pympsq( item );
                    args[ pymsha.mckicj( 4 ) ] = (pympso)value;
                    throw pympss.eblvuv( (pympsi)pymsha.mckicj( 3978 ), args );
                }

                return pymsha.mckicj( 1 ) != 0;
            }

            // Candidates come from the item's wtmfkq resolved against both scopes, and every
            // candidate from start onward must contain the value according to IsWithin.
            var candidates = pymprw.tmiqjr( item.wtmfkq, scope, outerScope );
            int start = pymsha.mckicj( 1 );
            // With wtmfkm the value must have wtmfks, or the check fails with 3979. If the first
            // candidate passes the mclbqs test, start moves from mckicj(1) to mckicj(0), which
            // changes where the loop begins.
            if( item.wtmfkm )
            {
                if( !value.wtmfks )
                {
                    if( report )
                    {
                        pympso[] args = new pympso[ pymsha.mckicj( 5 ) ];
                        args[ pymsha.mckicj( 1 ) ] = (pympso)owner;
                        args[ pymsha.mckicj( 0 ) ] = new pympsq( item );
                        args[ pymsha.mckicj( 4 ) ] = (pympso)value;
                        throw pympss.eblvuv( (pympsi)pymsha.mckicj( 3979 ), args );
                    }

                    return pymsha.mckicj( 1 ) != 0;
                }

                if( candidates.sigeol != 0 &&
                    candidates[ pymsha.mckicj( 1 ) ].mclbqs( (pympnd)(uint)pymsha.mckicj( 40 ) ) )
                {
                    start = pymsha.mckicj( 0 );
                }
            }

            for( int i = start; i < candidates.sigeol; i += pymsha.mckicj( 0 ) )
            {
                var candidate = candidates[ i ];
                if( IsWithin( value, candidate ) )
                {
                    continue;
                }

                if( report )
                {
                    // Code 3980 is used when the value has wtmfkr. For a link whose ubsnnr passes
                    // oskivr against the candidate, the code is 3981 if the candidate passes
                    // mclbqs or is ubsnnr itself, and 3982 otherwise. Every other case uses 3983.
                    pympsi error;
                    if( value.wtmfkr )
                    {
                        error = (pympsi)pymsha.mckicj( 3980 );
                    }
                    else
                    {
                        var link = value as pymprn;
                        if( link != null && pymppt.oskivr( link.ubsnnr, candidate ) )
                        {
                            if( candidate.mclbqs( (pympnd)(uint)pymsha.mckicj( 7 ) ) ||
                                ReferenceEquals( link.ubsnnr, candidate ) )
                            {
                                error = (pympsi)pymsha.mckicj( 3981 );
                            }
                            else
                            {
                                error = (pympsi)pymsha.mckicj( 3982 );
                            }
                        }
                        else
                        {
                            error = (pympsi)pymsha.mckicj( 3983 );
                        }
                    }

                    // Unlike the other failures, this one wraps the candidate and the value with
                    // an extra pympsl argument in a larger array.
                    pympso[] args = new pympso[ pymsha.mckicj( 6 ) ];
                    args[ pymsha.mckicj( 1 ) ] = new pympso( owner );
                    args[ pymsha.mckicj( 0 ) ] = new pympso( candidate, (pympsl)pymsha.mckicj( 6 ) );
                    args[ pymsha.mckicj( 4 ) ] = (pympso)(pymprt)item;
                    args[ pymsha.mckicj( 5 ) ] = new pympso( value, (pympsl)pymsha.mckicj( 6 ) );
                    throw pympss.eblvuv( error, args );
                }

                return pymsha.mckicj( 1 ) != 0;
            }

            // Once the scope checks pass, an item without wtmfkk or a value with wtmfkt passes.
            if( !item.wtmfkk || value.wtmfkt )
            {
                return pymsha.mckicj( 0 ) != 0;
            }

            // A value with qvlccx must be a pymprj for the cast to succeed. It still passes if its
            // hugvtd list, after oskivd, satisfies mjoplq but not mjoplg.
            if( value.qvlccx )
            {
                var owners = ( (pymprj)value ).hugvtd;
                pymppt.oskivd( pympmy.cpqotj( (pympnc)pymsha.mckicj( 1 ) ), owners, pymppu.ilrwdy );
                if( owners.mjoplq( ) && !owners.mjoplg( ) )
                {
                    return pymsha.mckicj( 0 ) != 0;
                }
            }

            // Every remaining case fails with code 3984.
            if( report )
            {
                pympso[] args = new pympso[ pymsha.mckicj( 5 ) ];
                args[ pymsha.mckicj( 1 ) ] = (pympso)owner;
                args[ pymsha.mckicj( 0 ) ] = new pympsq( item );
                args[ pymsha.mckicj( 4 ) ] = (pympso)value;
                throw pympss.eblvuv( (pympsi)pymsha.mckicj( 3984 ), args );
            }

            return pymsha.mckicj( 1 ) != 0;
        }

        private static bool IsWithin( pymprt outer, pymprt inner )
        {
            // The same reference always counts as within.
            if( ReferenceEquals( inner, outer ) )
            {
                return pymsha.mckicj( 0 ) != 0;
            }

            // inner must be one of four kinds; jdfumq is treated as a link and replaced by its
            // nyfaon target, and any other kind fails.
            switch ( inner.qvlcci )
            {
                case pymprv.jdfumi :
                case pymprv.jdfumn :
                case pymprv.jdfumr :
                    break;
                case pymprv.jdfumq :
                    inner = ( (pymprn)inner ).nyfaon( );
                    break;
                default:
                    return pymsha.mckicj( 1 ) != 0;
            }

            // A zero outer kind skips the switch. Other kinds are offset by mckicj(3): offsets 0
            // and 4 are kept as they are, offset 3 is unwrapped as a link, and any other offset
            // fails.
            var kind = outer.qvlcci;
            if( kind != 0 )
            {
                switch( (int)kind - pymsha.mckicj( 3 ) )
                {
                    case 0 :
                    case 4 :
                        break;
                    case 3 :
                        outer = ( (pymprn)outer ).nyfaon( );
                        break;
                    default:
                        return pymsha.mckicj( 1 ) != 0;
                }
            }

            // The final decision comes from pymppt.oskivr on the pair after any unwrapping.
            return pymppt.oskivr( outer, inner );
        }
    }
}
