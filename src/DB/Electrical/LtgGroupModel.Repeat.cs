using System;

namespace DorleRa.DB.Electrical
{
    public class LtgGroupModel
    {
        #region Properties

        #region IxLtgGroup IxLtgGroup [get, set]

        /// <summary>
        /// Lighting room index
        /// </summary>
        public int IxLtgGroup
        {
            get;
            set;
        }
        #endregion

        #region Name Name [get, set]

        /// <summary>
        /// Name of the lighting room
        /// </summary>
        public string Name
        {
            get;
            set;
        }
        #endregion

        #region Number Number [get, set]

        /// <summary>
        /// Line Number of the lighting room
        /// </summary>
        public int Number
        {
            get;
            set;
        }
        #endregion

        #region IxRoomL IxRoomL [get, set]

        /// <summary>
        /// Room Index of the lighting room
        /// </summary>
        public int? IxRoomL
        {
            get;
            set;
        }
        #endregion

        #region bSubtractAreaFromRoom bSubtractAreaFromRoom [get, set]

        /// <summary>
        /// Subtract area from room index of the lighting room
        /// </summary>
        public bool SubtractAreaFromRoom
        {
            get;
            set;
        }
        #endregion

        #region Area Area [get, set]

        /// <summary>
        /// Area of the lighting room
        /// </summary>
        public double? Area
        {
            get;
            set;
        }
        #endregion

        #region Length Length [get, set]

        /// <summary>
        /// Length of the lighting room
        /// </summary>
        public double? Length
        {
            get;
            set;
        }
        #endregion

        #region Height Height [get, set]

        /// <summary>
        /// Height of the lighting room
        /// </summary>
        public double? Height
        {
            get;
            set;
        }
        #endregion

        #region MountingHeight MountingHeight [get, set]

        /// <summary>
        /// MountingHeight of the lighting room
        /// </summary>
        public double? MountingHeight
        {
            get;
            set;
        }
        #endregion

        #region ThrowDistance ThrowDistance [get, set]

        /// <summary>
        /// ThrowDistance of the lighting room
        /// </summary>
        public double? ThrowDistance
        {
            get;
            set;
        }
        #endregion

        #region IlluminanceCategory IlluminanceCategory [get, set]

        /// <summary>
        /// IlluminanceCategory of the lighting room
        /// </summary>
        public string IlluminanceCategory
        {
            get;
            set;
        }
        #endregion

        #region LightingPowerDensity LightingPowerDensity [get, set]

        /// <summary>
        /// LightingPowerDensity of the lighting room
        /// </summary>
        public double? LightingPowerDensity
        {
            get;
            set;
        }
        #endregion

        #region LabelX LabelX [get, set]

        /// <summary>
        /// LabelX of the lighting room
        /// </summary>
        public double? LabelX
        {
            get;
            set;
        }
        #endregion

        #region LabelY LabelY [get, set]

        /// <summary>
        /// LabelY of the lighting room
        /// </summary>
        public double? LabelY
        {
            get;
            set;
        }
        #endregion

        #region LeaderEndX LeaderEndX [get, set]

        /// <summary>
        /// LeaderEndX of the lighting room
        /// </summary>
        public double? LeaderEndX
        {
            get;
            set;
        }
        #endregion

        #region LeaderEndY LeaderEndY [get, set]

        /// <summary>
        /// LeaderEndY of the lighting room
        /// </summary>
        public double? LeaderEndY
        {
            get;
            set;
        }
        #endregion

        #region LeaderKinkX LeaderKinkX [get, set]

        /// <summary>
        /// LeaderKinkX of the lighting room
        /// </summary>
        public double? LeaderKinkX
        {
            get;
            set;
        }
        #endregion

        #region LeaderKinkY LeaderKinkY [get, set]

        /// <summary>
        /// LeaderKinkY of the lighting room
        /// </summary>
        public double? LeaderKinkY
        {
            get;
            set;
        }
        #endregion

        #endregion

        #region Constructors

        /// <summary>
        /// default empty constructor
        /// </summary>
        public LtgGroupModel()
        {
            IxLtgGroup = 0;
            Name = string.Empty;
            Number = 0;
            IxRoomL = null;
            SubtractAreaFromRoom = false;
            Area = null;
            Length = null;
            Height = null;
            MountingHeight = null;
            ThrowDistance = null;
            IlluminanceCategory = string.Empty;
            LightingPowerDensity = null;
            LabelX = null;
            LabelY = null;
            LeaderEndX = null;
            LeaderEndY = null;
            LeaderKinkX = null;
            LeaderKinkY = null;
        }

        /// <summary>
        /// Constructor to create a LtgGroup model based on a database object
        /// </summary>
        /// <param name="infoLtgGroup">A LtgGroup database record</param>
        public LtgGroupModel(tblLtgGroup infoLtgGroup) : this()
        {
            IxLtgGroup = infoLtgGroup.ixLtgGroup;
            Name = infoLtgGroup.sName;
            Number = infoLtgGroup.iNumber;
            IxRoomL = infoLtgGroup.ixRoomL;
            SubtractAreaFromRoom = infoLtgGroup.bSubtractAreaFromRoom;
            Area = infoLtgGroup.dArea;
            IlluminanceCategory = infoLtgGroup.sIlluminanceCategory;
            LightingPowerDensity = infoLtgGroup.dLightingPowerDensity;
            Height = infoLtgGroup.dHeight;
            Length = infoLtgGroup.dLength;
            MountingHeight = infoLtgGroup.dMountingHeight;
        }
        #endregion
    }
}
