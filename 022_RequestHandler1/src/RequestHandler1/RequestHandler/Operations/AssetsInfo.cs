/*
 * Holds one asset entry: a numeric type code and its text.
 */
using System;

namespace RequestHandler1.RequestHandler.Operations
{
    class AssetsInfo
    {
        public int AssetsType { get; set; }
        public String AssetsMark { get; set; }
    }
}
