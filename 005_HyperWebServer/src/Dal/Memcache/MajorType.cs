/*
 * File categories numbered consecutively from 0, with other first.
 */
using NSEC.Util;


namespace HyperWebServer.Dal.Memcache
{
    public enum MajorType
    {
        other = 0,	// miscellaneous
        document,
        picture,
        draw,
        media,
        code,
    }
}
