/*
 * Yields the version as 26 × 0.1M, that is 2.6, which Config.version stores as text.
 */
using System;

namespace NippoEnvironment
{
    public class CurrentVersion
    {
        public static decimal value = Int32.Parse("26") * 0.1M;
    }
}
