/*
 * Plain value struct with four short fields, one ulong and three size constants; bnbdgm returns
 * one of two fmodpn results depending on its flag.
 */
namespace AlleNo.Extensions;

internal struct fkgkbz
{
    public const int vhtydj = 2;

    public const int vhtydk = 2;

    public const int vhtydl = 4;

    public short vhtydm;

    public short vhtydn;

    public ulong vhtydo;

    public short vhtydp;

    public short vhtydq;

    public static int bnbdgm(bool efc)
    {
        return (!efc) ? fkgozg.fmodpn(9) : fkgozg.fmodpn(34);
    }
}
