/*
 * Holds one lighting fixture record as a plain object with up to three lamp slots, built either
 * with schedule defaults or from a tblLtgS row. The parameterless constructor sets every property.
 * The row-based constructor chains to it first and then overwrites only the fields the row
 * supplies, so all others keep their defaults. The first slot uses non-nullable values, while the
 * second and third use nullables whose null marks an empty slot. The OrDefault properties turn
 * those nulls into zero for arithmetic.
 */
using System.Linq;

namespace DorleRa.DB.Electrical
{
    public class LtgSModel
    {
        #region Properties

        public long IxLtgS { get; set; }
        public long IxLtgSGroup { get; set; }
        public long IxDwgLtg { get; set; }
        public string LF_KEY { get; set; }
        public string SDescription { get; set; }
        public string SShortDescription { get; set; }
        public string MOUNTG { get; set; }
        public string MODEL_1 { get; set; }
        public string MODEL_2 { get; set; }
        public string MODEL_3 { get; set; }
        public string V_P_W { get; set; }
        public double ARM { get; set; }
        public string IES_FILE { get; set; }
        public double DIESRotation { get; set; }
        public double DScaleFactor { get; set; }
        public double DScaleFactor_egress { get; set; }
        public string LOAD_DES1{ get; set; }
        public double KVA1 { get; set; }
        public string SLamp1 { get; set; }
        public double LUM_LAMP1 { get; set; }
        public long EGRESS_LUM_LAMP1 { get; set; }
        public double LMP_DEPR1 { get; set; }
        public double NO_LAMP1 { get; set; }
        public long INumberOfHeads { get; set; }
        public string BALLAST1 { get; set; }
        public double WATTS_LAMP1 { get; set; }
        public string LOAD_DES2 { get; set; }
        /// <summary>
        /// Null marks an unused second slot; code summing loads can read KVA2OrDefault instead,
        /// e.g. KVA1 2.0 plus KVA2OrDefault gives 2.0 when KVA2 is null.
        /// </summary>
        public double? KVA2 { get; set; }
        public double KVA2OrDefault { get { return KVA2 ?? 0; } }
        public string SLamp2 { get; set; }
        public double? LUM_LAMP2 { get; set; }
        public long? EGRESS_LUM_LAMP2 { get; set; }
        public double? LMP_DEPR2 { get; set; }
        public double? NO_LAMP2 { get; set; }
        public string BALLAST2 { get; set; }
        public double? WATTS_LAMP2 { get; set; }
        public string LOAD_DES3 { get; set; }
        public double? KVA3 { get; set; }
        public double KVA3OrDefault { get { return KVA3 ?? 0; } }
        public string SLamp3 { get; set; }
        public double? LUM_LAMP3 { get; set; }
        public long? EGRESS_LUM_LAMP3 { get; set; }
        public double? LMP_DEPR3 { get; set; }
        public double? NO_LAMP3 { get; set; }
        public string BALLAST3 { get; set; }
        public double? WATTS_LAMP3 { get; set; }
        public bool BExempt { get; set; }
        public string SSchNote1 { get; set; }
        public string SSchNote2 { get; set; }
        public string SSchNote3 { get; set; }
        public bool BShowInSchedule { get; set; }
        public double? DDefaultElev { get; set; }
        public double? DEnergyWatts { get; set; }
        /// <summary>
        /// Returns 0 when no energy wattage is stored, so callers get a number even from a
        /// default-built model.
        /// </summary>
        public double DEnergyWattsOrDefault { get { return DEnergyWatts ?? 0; } }

        public string FixtureType { get; set; }

        #endregion

        // Given a LtgS collected from an Access database, convert
        // it into a nicer POCO object
        public LtgSModel(tblLtgS infoLtgS) : this()
        {
            // Only key, description, mounting, lamp count, wattage, ballast, energy, KVA and
            // exemption fields come from the row; group and drawing indexes, models, photometry,
            // scale factors and schedule notes stay at the defaults set by this().
            this.IxLtgS = infoLtgS.ixLtgS;
            this.LF_KEY = infoLtgS.LF_KEY;
            this.FixtureType = infoLtgS.sFixtureType;
            this.SDescription = infoLtgS.sDescription;
            this.SShortDescription = infoLtgS.sShortDescription;
            this.MOUNTG = infoLtgS.MOUNTG;
            this.NO_LAMP1 = infoLtgS.NO_LAMP1;
            this.NO_LAMP2 = infoLtgS.NO_LAMP2;
            this.NO_LAMP3 = infoLtgS.NO_LAMP3;
            this.WATTS_LAMP1 = infoLtgS.WATTS_LAMP1;
            this.WATTS_LAMP2 = infoLtgS.WATTS_LAMP2;
            this.WATTS_LAMP3 = infoLtgS.WATTS_LAMP3;
            this.BALLAST1 = infoLtgS.BALLAST1;
            this.BALLAST2 = infoLtgS.BALLAST2;
            this.BALLAST3 = infoLtgS.BALLAST3;
            this.DEnergyWatts = infoLtgS.dEnergyWatts;
            this.KVA1 = infoLtgS.KVA1;
            this.KVA2 = infoLtgS.KVA2;
            this.KVA3 = infoLtgS.KVA3;
            this.BExempt = infoLtgS.bExempt;
        }

        public LtgSModel()
        {
            this.IxLtgS = 0;
            this.IxLtgSGroup = 0;
            this.IxDwgLtg = 0;
            this.LF_KEY = "";
            this.SDescription = "";
            this.SShortDescription = "";
            this.MOUNTG = "";
            this.MODEL_1 = "";
            this.MODEL_2 = "";
            this.MODEL_3 = "";
            this.V_P_W = "";
            this.ARM = 0.0;
            this.IES_FILE = "";
            this.DIESRotation = 0.0;
            // Scale factors start at 1.0 rather than 0, so an unset factor leaves a size unchanged
            // when multiplied.
            this.DScaleFactor = 1.0;
            this.DScaleFactor_egress = 1.0;
            this.LOAD_DES1 = "";
            this.KVA1 = 0.0;
            this.SLamp1 = "";
            this.LUM_LAMP1 = 0.0;
            this.EGRESS_LUM_LAMP1 = 0;
            this.LMP_DEPR1 = 0.0;
            this.NO_LAMP1 = 0.0;
            // A fixture starts with one head, not zero.
            this.INumberOfHeads = 1;
            this.BALLAST1 = "";
            this.WATTS_LAMP1 = 0.0;
            this.LOAD_DES2 = "";
            // The second and third slots start null, except LOAD_DES2 and LOAD_DES3, which start
            // as empty strings like the first slot's text fields.
            this.KVA2 = null;
            this.SLamp2 = null;
            this.LUM_LAMP2 = null;
            this.EGRESS_LUM_LAMP2 = null;
            this.LMP_DEPR2 = null;
            this.NO_LAMP2 = null;
            this.BALLAST2 = null;
            this.WATTS_LAMP2 = null;
            this.LOAD_DES3 = "";
            this.KVA3 = null;
            this.SLamp3 = null;
            this.LUM_LAMP3 = null;
            this.EGRESS_LUM_LAMP3 = null;
            this.LMP_DEPR3 = null;
            this.NO_LAMP3 = null;
            this.BALLAST3 = null;
            this.WATTS_LAMP3 = null;
            this.BExempt = false;
            this.SSchNote1 = null;
            this.SSchNote2 = null;
            this.SSchNote3 = null;
            // New fixtures appear in the schedule unless this is cleared, and they start as not
            // exempt.
            this.BShowInSchedule = true;
            this.DDefaultElev = null;
            this.DEnergyWatts = null;
            this.FixtureType = "";
        }
    }
}
