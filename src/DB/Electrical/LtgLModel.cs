/*
 * Holds the values of one tblLtgL entry as settable properties, following the column names in the
 * field comments. These are long indexes, a position in DX, DY and DZ, rotation and angle values,
 * optional tilt, roll and exemption values, and flags. One constructor fills a few of these from a
 * tblLtgL object, and the parameterless one sets the defaults that every instance starts from.
 */
namespace DorleRa.DB.Electrical
{
    public class LtgLModel
    {
        public long IxLtgL { get; set; }        // tblLtgL.ixLtgL
        public long IxLtgS { get; set; }        // tblLtgL.ixLtgS
        public long IxRoomL { get; set; }       // tblLtgL.ixRoomL
        public long IxCircuit1 { get; set; }    // tblLtgL.ixCircuit1
        public long? IxCircuit2 { get; set; }   // tblLtgL.ixCircuit2
        public long IxCircuit3 { get; set; }    // tblLtgL.ixCircuit3
        public long IxSwitchGroup1 { get; set; }// tblLtgL.ixSwitchGroup1
        public long IxSwitchGroup2 { get; set; }// tblLtgL.ixSwitchGroup2
        public long IxSwitchGroup3 { get; set; }// tblLtgL.ixSwitchGroup3
        public long ICircuitPhase1 { get; set; }// tblLtgL.iCircuitPhase1
        public long ICircuitPhase2 { get; set; }// tblLtgL.iCircuitPhase2
        public long ICircuitPhase3 { get; set; }// tblLtgL.iCircuitPhase3
        public long IxJbox { get; set; }        // tblLtgL.ixJbox
        public long IxLayerSystem { get; set; } //tblLtgL.ixLayerSystem
        public long IxLtgGroup { get; set; }    // tblLtgl.ixLtgGroup
        public double DX { get; set; }          // tblLtgL.dX
        public double DY { get; set; }          // tblLtgL.dY
        public double DZ { get; set; }          // tblLtgL.dZ
        public bool BMirrored { get; set; }     // tblLtgL.bMirrored
        public double DRotation { get; set; }   // tblLtgL.dRotation
        public double D3DAngle { get; set; }    // tblLtgL.d3dAngle
        public double D3DDistance { get; set; } // tblLtgL.d3dDistance
        public double? TILT { get; set; }       // tblLtgL.dTILT
        public double? ROLL { get; set; }       // tblLtgL.dROLL
        public int? IExempt { get; set; }       // tblLtgL.iExempt
        public bool IsEgress { get; set; }
        public bool IsOutdoor { get; set; }
        public string Drawing { get; set; }     // tblLtgL.CTXDrawing
        public long? IAlignmentPointNumber { get; set; }// tblLtgL.iAlignmentPointNumber
        public bool IsDeleted { get; set; }     // tblLtgL.chDel

        /// <summary>
        /// Chains to the parameterless constructor first, so every property not copied here keeps
        /// its default (for example the circuit phases stay 1). Only seven values are taken from
        /// infoLtgL. A null infoLtgL throws NullReferenceException at the first copy.
        /// </summary>
        public LtgLModel(tblLtgL infoLtgL)
            : this()
        {
            this.IxLtgL = infoLtgL.ixLtgL;
            this.IxLtgS = infoLtgL.ixLtgS;
            this.IxRoomL = infoLtgL.ixRoomL;
            this.IxLtgGroup = infoLtgL.ixLtgGroup;
            this.IExempt = infoLtgL.iExempt;
            this.IsEgress = infoLtgL.bIsEgress;
            this.IsOutdoor = infoLtgL.bIsOutdoor;
        }

        /// <summary>
        /// Most indexes and coordinates start at 0, and the nullable values (IxCircuit2, TILT,
        /// ROLL, IExempt, IAlignmentPointNumber) start as null rather than 0. Drawing starts as an
        /// empty string, so string calls on it do not fail on a new instance.
        /// </summary>
        public LtgLModel()
        {
            this.IxLtgL = 0;
            this.IxLtgS = 0;
            this.IxRoomL = 0;
            this.IxCircuit1 = 0;
            this.IxCircuit2 = null;
            this.IxCircuit3 = 0;
            this.IxSwitchGroup1 = 0;
            this.IxSwitchGroup2 = 0;
            this.IxSwitchGroup3 = 0;
            // The three circuit phases default to 1 rather than 0, unlike the other long
            // properties.
            this.ICircuitPhase1 = 1;
            this.ICircuitPhase2 = 1;
            this.ICircuitPhase3 = 1;
            this.IxJbox = 0;
            this.IxLayerSystem = 0;
            this.IxLtgGroup = 0;
            this.DX = 0;
            this.DY = 0;
            this.DZ = 0;
            this.BMirrored = false;
            this.DRotation = 0;
            this.D3DAngle = 0;
            this.D3DDistance = 0;
            this.TILT = null;
            this.ROLL = null;
            this.IExempt = null;
            this.IsEgress = false;
            this.IsOutdoor = false;
            this.Drawing = "";
            this.IAlignmentPointNumber = null;
            this.IsDeleted = false;
        }

        /// <summary>
        /// Returns only the IxLtgL index, so an instance with IxLtgL 42 shows as "42" and a newly
        /// constructed one as "0".
        /// </summary>
        public override string ToString()
        {
            return this.IxLtgL.ToString();
        }
    }
}
