namespace DorleRa.Utilities.Lisp
{
    /// <summary>
    /// Request, response and result buffer type codes used when exchanging values with LISP.
    /// </summary>
    public enum AdsCode
    {
        // Request codes
        RQSAVE = 14,
        RQEND = 15,
        RQQUIT = 16,
        RQCFG = 22,
        RQXLOAD = 100,
        RQXUNLD = 101,
        RQSUBR = 102,
        RQHUP = 105,
        RQXHELP = 118,

        // Response status codes
        RSRSLT = 1,
        RSERR = 3,

        // Result buffer value types
        RTNONE = 5000,
        RTREAL = 5001,
        RTPOINT = 5002,
        RTSHORT = 5003,
        RTANG = 5004,
        RTSTR = 5005,
        RTENAME = 5006,
        RTPICKS = 5007,
        RTORINT = 5008,
        RT3DPOINT = 5009,
        RTLONG = 5010,
        RTVOID = 5014,
        /// <summary>
        /// RTLB and RTLE open and close a list and must come in matching pairs in a result buffer.
        /// </summary>
        RTLB = 5016,
        RTLE = 5017,
        RTDOTE = 5018,
        RTNIL = 5019,
        RTDXF0 = 5020,
        RTT = 5021,
        RTRESBUF = 5023,
        RTMODELESS = 5027,
        RTLONG_PTR = 5030,
        RTINT64 = 5031,
        RTCOROUTINEINFO = 5035,

        // Return codes
        RTNORM = 5100,
        RTERROR = -5001,
        RTCAN = -5002,
        RTREJ = -5003,
        RTFAIL = -5004,
        RTKWORD = -5005,
        RTINPUTTRUNCATED = -5008
    }
}
