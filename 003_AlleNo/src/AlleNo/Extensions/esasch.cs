/*
 * Decides whether a version check should run, keeping a context and a record in static fields so
 * later calls reuse them. The static constructor sets two text values, a count and a shared HTTP
 * client with a timeout. ShouldRunCheck first requires hqrqgt() to succeed, then lazily builds the
 * context and the record, and answers from the record's two flags and its stored version.
 */
using System;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Ciruelo = global::System.Net.Http.HttpClient;
using System.Net.Http;
using System.Threading;

namespace AlleNo.Extensions;

internal static partial class esasch
{
    private static readonly string primaryText;

    private static readonly string secondaryText;

    /// <summary>
    /// Once built, the record stays for the life of the process and nothing here resets it.
    /// </summary>
    private static esasck cachedRecord;

    /// <summary>
    /// The context is built from the version and options of the first call only, and later calls
    /// with other arguments reuse it.
    /// </summary>
    private static esasbg cachedContext;

    private static readonly int configuredCount;

    private static readonly Ciruelo httpClient;

    private static bool ShouldRunCheck(string version, esasbr options)
    {
        int num;
        // When hqrqgt() returns false, a message is logged and the method returns false, so no
        // check runs.
        if (!hqrqgt())
        {
            num = 1;
        }
        else
        {
            num = 0;
        }
        if (num != 0)
        {
            IronSoftware.Logger.Log(esasdp.repwcw(13839), ConsoleColor.DarkYellow);
            return false;
        }
        bool flag;
        if (cachedContext == null)
        {
            flag = true;
        }
        else
        {
            flag = false;
        }
        if (flag)
        {
            cachedContext = esasbg.gbtsmb(version, options);
        }
        bool flag2;
        if (cachedRecord == null)
        {
            flag2 = true;
        }
        else
        {
            flag2 = false;
        }
        if (flag2)
        {
            string text = options.rcaabp;
            // A null value becomes an empty string before the record is built.
            if (text == null)
            {
                text = "";
            }
            cachedRecord = esasck.rnasur(text, cachedContext);
        }
        int num2;
        if (cachedRecord != null)
        {
            num2 = 0;
        }
        else
        {
            num2 = 1;
        }
        // A missing record, or one whose yjtkkq is false, falls through to return true.
        if (num2 == 0)
        {
            int num3;
            if (cachedRecord.yjtkkq)
            {
                num3 = 0;
            }
            else
            {
                num3 = 1;
            }
            if (num3 == 0)
            {
                if (!cachedRecord.yjtkkr)
                {
                    return false;
                }
                // With both flags set, the result depends on the stored version: stored "2.0" with
                // version "2.1" gives true, and equal versions give false.
                return cachedRecord.kfwvlc != version;
            }
        }
        return true;
    }

    static esasch()
    {
        primaryText = esasdp.repwcw(14035);
        secondaryText = esasdp.repwcw(14592);
        configuredCount = esasdq.repwcz(12);
        // This one client is shared by every use in the class, and its timeout is given in
        // seconds.
        httpClient = new Ciruelo
        {
            Timeout = TimeSpan.FromSeconds(esasdq.repwdc(5))
        };
    }
}
