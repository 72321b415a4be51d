using System;
using System.Linq;
using System.Runtime.CompilerServices;
using AlleNo;
namespace AlleNo.Extensions { internal static class LicenseDateCheck17 { internal static bool Check ( ulong seed , string licenseKey , System . DateTime referenceDate ) { seed %= ( ulong ) ( long ) koirma . kqgmhv ( 377 ) ; if ( ( decimal ) seed < new decimal ( koirma . kqgmhv ( 378 ) ) ) { if ( seed % ( ulong ) ( long ) koirma . kqgmhv ( 297 ) < ( ulong ) ( long ) koirma . kqgmhv ( 379 ) ) { seed ^= ( ulong ) koirma . kqgmhv ( 380 ) ; } string digits = ( seed % ( ulong ) ( long ) koirma . kqgmhv ( 381 ) ) . ToString ( koirlz . kqgmhs ( 17142 ) ) ; if ( Enumerable . Count ( string . Concat ( Enumerable . ToArray ( string . Concat ( digits , koirlz . kqgmhs ( 17138 ) ) ) ) ) < koirma . kqgmhv ( 6 ) ) { return koirma . kqgmhv ( 1 ) != 0 ; } } return LicenseDateCheck18 . Check ( seed , licenseKey , referenceDate ) ; } } }
