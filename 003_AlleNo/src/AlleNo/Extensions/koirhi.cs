using System;
using System.Runtime.CompilerServices;
using AlleNo;
namespace AlleNo.Extensions { internal static class LicenseKeyValidator { public static bool Validate ( string licenseKey , koirkf product , out string message ) { message = string . Empty ; try { ulong seed = ( ulong ) koirma . kqgmhv ( 382 ) ; return LicenseProductCheck01 . Check ( seed , licenseKey , product , out message ) ; } catch ( Exception ex ) { throw new IronSoftware . Exceptions . LicensingException ( product , ( message + koirlz . kqgmhs ( 16975 ) + ex . Message ) . Trim ( ) ) ; } } } }
