using System;
using System.Runtime.InteropServices;

namespace WMX3ApiCLR
{
    /// <summary>
    /// These are limits on the sizes of the compensation tables. The data classes size their arrays
    /// from these values.
    /// </summary>
    public class CompensationConstants
    {
        /**
         * \brief the maximum number of points that can be registered in pitch error compensation data
         */
        public const int MaxPitchErrorCompPoints = 1024;

        /**
         * \brief the maximum size of the device position range of the free position mode 
         */
        public const int MaxPitchErrorCompFreePositionRangeMultiplier = 40000;

        /**
         * \brief the maximum number of points that can be registered in pitch error compensation data
         */
        public const int Max2dPitchErrorCompPoints = 512;

        /**
         * \brief the maximum number of channel that can be registered in 2D pitch error compensation data
         */
        public const int Max2dPitchErrorCompChannel = 32;

        /**
         * \brief the maximum size of the device position range of the free position mode 
         */
        public const int Max2dPitchErrorCompFreePositionRangeMultiplier = 40000;

        /**
         * \brief the maximum size of the defined channel in 2d compensation set 
         */
        public const int MaxSizeSet2dPitchErrorCompValue = 62;
    }

    public enum PitchErrorCompensationOriginPositionType
    {
        Absolute = 0,						/**< \brief - Compensation coordinate are calculated with the control axis absolute position and its pitch origin position matches. */
        Relative= 1                        /**< \brief - Compensation coordinate are calculated with the control axis relative position and its pitch origin position matches. */
    }

    public enum PitchErrorCompensationAlignmentType
    {
        AlignBeforeCompensation = 0,		/**< \brief - Compensation data become zero when it is out of range. */
    }

    /// <summary>
    /// The compensation error codes sit together in the 0x015000 to 0x01500e block. They extend the
    /// codes of the ErrorCode base class.
    /// </summary>
    public class CompensationErrorCode : ErrorCode
    {
        /**
         * \brief	Pitch error compensation is already enabled.
         */
        public const int PitchErrorCompensationIsEnabled = 0x015000;

        /**
         * \brief	Pitch error compensation is already disabled.
         */
        public const int PitchErrorCompensationIsDisabled = 0x015001;

        /**
         * \brief	Pitch error compensation data is not set.
         */
        public const int PitchErrorCompensationDataIsNotSet = 0x015002;

        /**
         * \brief	Backlash compensation is already enabled.
         */
        public const int BacklashCompensationIsEnabled = 0x015003;

        /**
         * \brief	Backlash compensation is already disabled.
         */
        public const int BacklashCompensationIsDisabled = 0x015004;

        /**
         * \brief	Pitch count setting is out of range.
         */
        public const int PitchCountOutOfRange = 0x015005;

        /**
         * \brief	Pitch origin index setting is out of range.
         */
        public const int PitchOriginIndexOutOfRange = 0x015006;

        /**
         * \brief	Pitch interval setting value is out of range.
         */
        public const int PitchIntervalOutOfRange = 0x015007;

        /**
         * \brief	Edge dropoff distance setting is out of range.
         */
        public const int EdgeDropoffDistanceOutOfRange = 0x015008;

        /**
         * \brief	Compensation pitch error compensation axis is not position command mode axis.
         */
        public const int CompensationAxisNotPosMode = 0x015009;

        /**
         * \brief	Reference pitch error compensation axis is not position command mode axis.
         */
        public const int ReferenceAxisNotPosMode = 0x01500a;

        /**
         * \brief	The mode is not pitch interval mode.
         */
        public const int NotUsingPitchIntervalMode = 0x01500b;

        /**
         * \brief	The mode is not free position mode.
         */
        public const int NotUsingFreePositionMode = 0x01500c;

        /**
         * \brief	Pitch position value is out of range.
         */
        public const int PitchPositionRangeTooLarge = 0x01500d;

        /**
         * \brief	Pitch position value need to be register in ascending order.
         */
        public const int PitchPositionNotInAscendingOrder = 0x01500e;
    }

    /// <summary>
    /// A single options object is created per data instance. It is shared by every setting in that
    /// instance.
    /// </summary>
    public class PitchErrorCompensationOptions
    {
        public double CatchUpVelocity;
        public double CatchUpAcc;
        public PitchErrorCompensationOriginPositionType OriginPositionType;
        public PitchErrorCompensationAlignmentType AlignmentType;
        public bool PreventCatchUpMotion;

        internal unsafe void GetData(global::wmx3Api.PitchErrorCompensationOptions* options)
        {
            options->CatchUpVelocity = CatchUpVelocity;
            options->CatchUpAcc = CatchUpAcc;
            options->OriginPositionType = (int)OriginPositionType;
            options->AlignmentType = (int)AlignmentType;
            options->PreventCatchUpMotion = PreventCatchUpMotion ? (byte)1 : (byte)0;
        }

        internal unsafe void SetData(global::wmx3Api.PitchErrorCompensationOptions* options)
        {
            CatchUpVelocity = options->CatchUpVelocity;
            CatchUpAcc = options->CatchUpAcc;
            OriginPositionType = (PitchErrorCompensationOriginPositionType)options->OriginPositionType;
            AlignmentType = (PitchErrorCompensationAlignmentType)options->AlignmentType;
            PreventCatchUpMotion = options->PreventCatchUpMotion != 0;
        }
    }

    public class PitchErrorCompensationData
    {
        /// <summary>
        /// The field comment gives 0 for disabled and 1 for enabled.
        /// </summary>
        public int Enable;					/* 0:Pitch Error Compensation Disable ,1: Pitch Error Compensation Enable */
		public double PitchOriginPosition;	/* Pitch origin position (relative position)			*/
		public int PitchOriginIndex;				/* Pitch origin index							*/
		public double PitchInterval;				/* Pitch interval value(Low)					*/
		/// <summary>
		/// Only 0, 1 and -1 are given a meaning in the field comment.
		/// </summary>
		public sbyte PitchIntervalDirection;			/* Pitch interval direction 0:Equality pitch interval is same for plus and minus  .*/
							            /*		    1:Pitch interval direction plus				*/
							  	        /*		    -1Pitch interval direction minus				*/
		public int PitchCount;						/* Number of pitch									*/
		/// <summary>
		/// The array is always sized to the 1024-point maximum, which is 8 KiB of doubles.
		/// PitchCount says how many entries are in use.
		/// </summary>
		public double[] PitchCompensationValue = new double[CompensationConstants.MaxPitchErrorCompPoints];   /* Table of pitch error compensation value Unit:[mm]	*/
		public double EdgeDropoffDistance;			/* Pitch error compensation edge dropoff value Unit:[mm]	*/
        public PitchErrorCompensationOptions Options = new PitchErrorCompensationOptions();
    };

    public class PitchErrorCompensationFreePositionData
    {
        public int Enable;				    // Pitch Error Compensation enable(1), disable(0)
        /// <summary>
        /// PitchPosition and PitchCompensationValue are parallel arrays, so entry i of each
        /// describes the same point. PitchCount gives how many leading entries are used.
        /// </summary>
        public double[] PitchPosition = new double[CompensationConstants.MaxPitchErrorCompPoints];
        public int PitchCount;				    // Number of Pitch error compensation points
        public double[] PitchCompensationValue = new double[CompensationConstants.MaxPitchErrorCompPoints];   // [mm]
        public double EdgeDropoffDistance;		// [mm]
        public PitchErrorCompensationOptions Options = new PitchErrorCompensationOptions();
    };

    public class TwoDPitchErrorCompensationData
    {
        public int Enable;						// Total pitch Error Compensation enable(1), disable(0)
        public int Axis;						// Compensation channel

        /// <summary>
        /// Every two-element array in this type is indexed the same way. Index 0 and index 1 each
        /// refer to one of the two reference axes.
        /// </summary>
        public int[] ReferenceAxis = new int[2];         // Reference axis
        public double[] PitchOriginPosition = new double[2];     // Pitch origin position (relative position)
        public int[] PitchOriginIndex = new int[2];      // Pitch origin index
        public double[] PitchInterval = new double[2];       // Pitch interval value(Low)
        public sbyte[] PitchIntervalDirection = new sbyte[2];  // Pitch interval direction
                                         //	0:Equality pitch interval is same for plus and minus
                                         //	1:Pitch interval direction plus
                                         //	-1Pitch interval direction minus
        public int[] PitchCount = new int[2];            // Number of pitches

        /// <summary>
        /// The full table is allocated for every instance: 512 × 512 doubles = 262,144 values, or 2
        /// MiB, even when PitchCount uses only part of it.
        /// </summary>
        public double[,] PitchCompensationValue = new double[CompensationConstants.Max2dPitchErrorCompPoints, CompensationConstants.Max2dPitchErrorCompPoints];   // Table of pitch error compensation values
        public double[] EdgeDropoffDistance=new double[2];		// Pitch error compensation edge dropoff value (unit[mm])
        public PitchErrorCompensationOptions Options = new PitchErrorCompensationOptions();

        /// <summary>
        /// Copies every field into the native struct, the table row by row.
        /// </summary>
        internal unsafe void GetData(global::wmx3Api.TwoDPitchErrorCompensationData* data)
        {
            const int points = CompensationConstants.Max2dPitchErrorCompPoints;
            data->Enable = Enable;
            data->Axis = Axis;
            for (int i = 0; i < 2; i++)
            {
                data->ReferenceAxis[i] = ReferenceAxis[i];
                data->PitchOriginPosition[i] = PitchOriginPosition[i];
                data->PitchOriginIndex[i] = PitchOriginIndex[i];
                data->PitchInterval[i] = PitchInterval[i];
                data->PitchIntervalDirection[i] = PitchIntervalDirection[i];
                data->PitchCount[i] = PitchCount[i];
                data->EdgeDropoffDistance[i] = EdgeDropoffDistance[i];
            }
            for (int row = 0; row < points; row++)
            {
                for (int column = 0; column < points; column++)
                {
                    data->PitchCompensationValue[row * points + column] = PitchCompensationValue[row, column];
                }
            }
            Options.GetData(&data->Options);
        }

        /// <summary>
        /// Copies every field back from the native struct.
        /// </summary>
        internal unsafe void SetData(global::wmx3Api.TwoDPitchErrorCompensationData* data)
        {
            const int points = CompensationConstants.Max2dPitchErrorCompPoints;
            Enable = data->Enable;
            Axis = data->Axis;
            for (int i = 0; i < 2; i++)
            {
                ReferenceAxis[i] = data->ReferenceAxis[i];
                PitchOriginPosition[i] = data->PitchOriginPosition[i];
                PitchOriginIndex[i] = data->PitchOriginIndex[i];
                PitchInterval[i] = data->PitchInterval[i];
                PitchIntervalDirection[i] = data->PitchIntervalDirection[i];
                PitchCount[i] = data->PitchCount[i];
                EdgeDropoffDistance[i] = data->EdgeDropoffDistance[i];
            }
            for (int row = 0; row < points; row++)
            {
                for (int column = 0; column < points; column++)
                {
                    PitchCompensationValue[row, column] = data->PitchCompensationValue[row * points + column];
                }
            }
            Options.SetData(&data->Options);
        }
    };

    public class TwoDPitchErrorCompensationFreePositionData
    {
        public int Enable;						// Total pitch error compensation enable(1)
        public int Axis;						// Compensation channel

        public int[] ReferenceAxis = new int[2];         // Reference axis
        /// <summary>
        /// The first index selects the reference axis, 0 or 1. The second index holds up to 512
        /// positions for that axis.
        /// </summary>
        public double[,] PitchPosition = new double[2, CompensationConstants.Max2dPitchErrorCompPoints];
        public int[] PitchCount = new int[2];			 // Number of pitches

        /// <summary>
        /// This is the same eager 512 × 512 table as the pitch-interval type, 2 MiB per instance.
        /// </summary>
        public double[,] PitchCompensationValue = new double[CompensationConstants.Max2dPitchErrorCompPoints, CompensationConstants.Max2dPitchErrorCompPoints];
        public double[] EdgeDropoffDistance = new double[2];		// Pitch error compensation edge dropoff value Unit:[mm]
        public PitchErrorCompensationOptions Options = new PitchErrorCompensationOptions();

        /// <summary>
        /// Copies every field into the native struct, the positions and the table row by row.
        /// </summary>
        internal unsafe void GetData(global::wmx3Api.TwoDPitchErrorCompensationFreePositionData* data)
        {
            const int points = CompensationConstants.Max2dPitchErrorCompPoints;
            data->Enable = Enable;
            data->Axis = Axis;
            for (int i = 0; i < 2; i++)
            {
                data->ReferenceAxis[i] = ReferenceAxis[i];
                data->PitchCount[i] = PitchCount[i];
                data->EdgeDropoffDistance[i] = EdgeDropoffDistance[i];
                for (int point = 0; point < points; point++)
                {
                    data->PitchPosition[i * points + point] = PitchPosition[i, point];
                }
            }
            for (int row = 0; row < points; row++)
            {
                for (int column = 0; column < points; column++)
                {
                    data->PitchCompensationValue[row * points + column] = PitchCompensationValue[row, column];
                }
            }
            Options.GetData(&data->Options);
        }

        /// <summary>
        /// Copies every field back from the native struct.
        /// </summary>
        internal unsafe void SetData(global::wmx3Api.TwoDPitchErrorCompensationFreePositionData* data)
        {
            const int points = CompensationConstants.Max2dPitchErrorCompPoints;
            Enable = data->Enable;
            Axis = data->Axis;
            for (int i = 0; i < 2; i++)
            {
                ReferenceAxis[i] = data->ReferenceAxis[i];
                PitchCount[i] = data->PitchCount[i];
                EdgeDropoffDistance[i] = data->EdgeDropoffDistance[i];
                for (int point = 0; point < points; point++)
                {
                    PitchPosition[i, point] = data->PitchPosition[i * points + point];
                }
            }
            for (int row = 0; row < points; row++)
            {
                for (int column = 0; column < points; column++)
                {
                    PitchCompensationValue[row, column] = data->PitchCompensationValue[row * points + column];
                }
            }
            Options.SetData(&data->Options);
        }
    };
    

    public class BacklashCompensationData
    {
        public int Enable;                          /* 0:Backlash Compensation Disable ,1: Backlash Compensation Enable */
        public	sbyte OffsetDirection;					// Offset Direction
		public	double BacklashHigh;					// Backlash compensation Value positive						
		public	double BacklashLow;						// Backlash compensation Value negative						
		public	double DistanceHigh;					// Backlash Compensate distance positive					
		public	double DistanceLow;						// Backlash Compensate distance negative					
    };

    /// <summary>
    /// This class owns the native object behind compensationApi. Dispose releases it, or the
    /// finalizer when Dispose was never called.
    /// </summary>
    public class Compensation : IDisposable
    {
        /// <summary>
        /// The pointer stays null when the constructor received a null WMX3Api. It is set back to
        /// null after release.
        /// </summary>
        private unsafe global::wmx3Api.Compensation* compensationApi;
        WMX3Api wmx3api;

        /// <summary>
        /// Constructor
        /// </summary>
        public unsafe Compensation()
        {
            // The native object lives in AllocHGlobal memory, so it must be released with
            // Marshal.FreeHGlobal, as DisposeReal and FinalizeReal do.
            compensationApi = (global::wmx3Api.Compensation*)Marshal.AllocHGlobal(sizeof(global::wmx3Api.Compensation));
            *compensationApi = new global::wmx3Api.Compensation();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="wmx3Api">WMX3CLR handler</param>
        public unsafe Compensation(WMX3Api wmx3Api)
        {
            // With a null argument, compensationApi and wmx3api remain null. IsDeviceValid is the
            // only member here that checks for a null handle before using it.
            if (wmx3Api != null)
            {
                // The native object is constructed against the main library handle taken from the
                // managed WMX3Api. wmx3api is kept in a field alongside it.
                global::wmx3Api.WMX3Api* mainHand = (global::wmx3Api.WMX3Api*)wmx3Api.GetWMX3ApiHand().ToPointer();
                compensationApi = (global::wmx3Api.Compensation*)Marshal.AllocHGlobal(sizeof(global::wmx3Api.Compensation));
                *compensationApi = new global::wmx3Api.Compensation(mainHand);
                this.wmx3api = wmx3Api;
            }
        }

        /// <summary>
        /// Compensation destructor
        /// </summary>
        private unsafe void DisposeReal()
        {
            //do dispose
            global::wmx3Api.Compensation* hand = compensationApi;

            if (hand != null)
            {
                // The native Dispose runs before FreeHGlobal because the object occupies that very
                // block. Freeing first would leave Dispose running on released memory.
                hand->Dispose();
                Marshal.FreeHGlobal((IntPtr)hand);

                // The pointer is cleared so a repeated Dispose call sees null and skips the
                // release.
                compensationApi = null;
            }

            //clean managed members
            wmx3api = null;
        }

        /// <summary>
        /// Compensation destructor
        /// </summary>
        private unsafe void FinalizeReal()
        {
            //do dispose
            global::wmx3Api.Compensation* hand = compensationApi;

            // This is the same release order as DisposeReal: native Dispose first, then
            // FreeHGlobal, then clear the pointer.
            if (hand != null)
            {
                hand->Dispose();
                Marshal.FreeHGlobal((IntPtr)hand);

                compensationApi = null;
            }

            //clean managed members
            wmx3api = null;
        }

        /// <summary>
        /// Check if the device is valid.
        /// </summary>
        /// <returns>true - valid, false - not valid</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsDeviceValid()
        {
            // The pointer is read into a local so the null check and the call use the same value.
            global::wmx3Api.Compensation* hand = compensationApi;

            if (hand == null)
            {
                return false;
            }

            return hand->IsDeviceValid();
        }

        /// <summary>
        /// Enable the pitch error compensation for the axis.
        /// </summary>
        /// <param name="axis">target axis</param>
        /// <returns>ErrorCode</returns>
        public unsafe int EnablePitchErrorCompensation(Int32 axis)
        {
            // compensationApi is dereferenced with no null check. The same is true of every Enable
            // and Disable method below.
            return compensationApi->EnablePitchErrorCompensation(axis);
        }

        /// <summary>
        /// Disable the pitch error compensation for the axis.
        /// </summary>
        /// <param name="axis">target axis</param>
        /// <returns>ErrorCode</returns>
        public unsafe int DisablePitchErrorCompensation(Int32 axis)
        {
            return compensationApi->DisablePitchErrorCompensation(axis);
        }

        /// <summary>
        /// Set the 2D pitch error compensation data for the channel.
        /// </summary>
        /// <param name="channel">target channel</param>
        /// <param name="pitchErrCompData2D">2D pitch error compensation data</param>
        /// <returns>ErrorCode</returns>
        public unsafe int Set2DPitchErrorCompensation(uint channel, TwoDPitchErrorCompensationFreePositionData pitchErrCompData2D)
        {
            if (pitchErrCompData2D == null)
            {
                // A null argument returns ArgumentIsNull at once, and nothing is allocated or passed to the
                // native library.
                return ErrorCode.ArgumentIsNull;
            }

            // The native struct is built on the unmanaged heap with its own default constructor
            // before GetData fills it from the managed object. It is freed right after the native
            // call, so it must be used only within that call.
            global::wmx3Api.TwoDPitchErrorCompensationFreePositionData* compDataIn = (global::wmx3Api.TwoDPitchErrorCompensationFreePositionData*)Marshal.AllocHGlobal(sizeof(global::wmx3Api.TwoDPitchErrorCompensationFreePositionData));
            *compDataIn = new global::wmx3Api.TwoDPitchErrorCompensationFreePositionData();

            pitchErrCompData2D.GetData(compDataIn);

            // The return value is handed back unchanged whether it is zero or an error. The buffer
            // is freed either way.
            int ret = compensationApi->Set2DPitchErrorCompensation(channel, compDataIn);

            Marshal.FreeHGlobal((IntPtr)compDataIn);

            return ret;
        }

        /// <summary>
        /// Set the 2D pitch error compensation data for the channel.
        /// </summary>
        /// <param name="channel">target channel</param>
        /// <param name="pitchErrCompData2D">2D pitch error compensation data</param>
        /// <returns>ErrorCode</returns>
        public unsafe int Set2DPitchErrorCompensation(uint channel, TwoDPitchErrorCompensationData pitchErrCompData2D)
        {
            if (pitchErrCompData2D == null)
            {
                return ErrorCode.ArgumentIsNull;
            }

            // This is the same allocate, fill, call and free order as the free-position overload,
            // using the native pitch-interval struct.
            global::wmx3Api.TwoDPitchErrorCompensationData* compDataIn = (global::wmx3Api.TwoDPitchErrorCompensationData*)Marshal.AllocHGlobal(sizeof(global::wmx3Api.TwoDPitchErrorCompensationData));
            *compDataIn = new global::wmx3Api.TwoDPitchErrorCompensationData();

            pitchErrCompData2D.GetData(compDataIn);

            int ret = compensationApi->Set2DPitchErrorCompensation(channel, compDataIn);

            Marshal.FreeHGlobal((IntPtr)compDataIn);

            return ret;
        }    

        /// <summary>
        /// Get the 2D pitch error compensation data for the channel.
        /// </summary>
        /// <param name="channel">target channel</param>
        /// <param name="pitchErrCompData2D">2D pitch error compensation data</param>
        /// <returns>ErrorCode</returns>
        public unsafe int Get2DPitchErrorCompensation(uint channel, ref TwoDPitchErrorCompensationFreePositionData pitchErrCompData2D)
        {
            // The native output struct is default-constructed before the call, so fields the
            // library does not write keep their default values.
            global::wmx3Api.TwoDPitchErrorCompensationFreePositionData* compDataOut = (global::wmx3Api.TwoDPitchErrorCompensationFreePositionData*)Marshal.AllocHGlobal(sizeof(global::wmx3Api.TwoDPitchErrorCompensationFreePositionData));
            *compDataOut = new global::wmx3Api.TwoDPitchErrorCompensationFreePositionData();

            int ret = compensationApi->Get2DPitchErrorCompensation(channel, compDataOut);

            // The managed object is only touched on success. On a nonzero return a caller's object
            // is left as it was, and a null reference stays null.
            if (ret == 0)
            {
                // A null argument is replaced with a new instance, which is why the parameter is
                // passed by ref.
                if(pitchErrCompData2D == null)
                {
                    pitchErrCompData2D = new TwoDPitchErrorCompensationFreePositionData();
                }

                pitchErrCompData2D.SetData(compDataOut);
            }

            Marshal.FreeHGlobal((IntPtr)compDataOut);

            return ret;
        }

        /// <summary>
        /// Get the 2D pitch error compensation data for the channel.
        /// </summary>
        /// <param name="channel">target channel</param>
        /// <param name="pitchErrCompData2D">2D pitch error compensation data</param>
        /// <returns>ErrorCode</returns>
        public unsafe int Get2DPitchErrorCompensation(uint channel, ref TwoDPitchErrorCompensationData pitchErrCompData2D)
        {
            // This is the same pattern as the free-position Get overload, using the pitch-interval
            // struct.
            global::wmx3Api.TwoDPitchErrorCompensationData* compDataOut = (global::wmx3Api.TwoDPitchErrorCompensationData*)Marshal.AllocHGlobal(sizeof(global::wmx3Api.TwoDPitchErrorCompensationData));
            *compDataOut = new global::wmx3Api.TwoDPitchErrorCompensationData();

            int ret = compensationApi->Get2DPitchErrorCompensation(channel, compDataOut);

            if (ret == 0)
            {
                if (pitchErrCompData2D == null)
                {
                    pitchErrCompData2D = new TwoDPitchErrorCompensationData();
                }

                pitchErrCompData2D.SetData(compDataOut);
            }

            Marshal.FreeHGlobal((IntPtr)compDataOut);

            return ret;
        }

        /// <summary>
        /// Enable the 2D pitch error compensation for the channel.
        /// </summary>
        /// <param name="channel">target channel</param>
        /// <returns>ErrorCode</returns>
        public unsafe int Enable2DPitchErrorCompensation(uint channel)
        {
            return compensationApi->Enable2DPitchErrorCompensation(channel);
        }

        /// <summary>
        /// Disable the 2D pitch error compensation for the channel.
        /// </summary>
        /// <param name="channel">target channel</param>
        /// <returns>ErrorCode</returns>
        public unsafe int Disable2DPitchErrorCompensation(uint channel)
        {
            return compensationApi->Disable2DPitchErrorCompensation(channel);
        }

        /// <summary>
        /// Enable the backlash compensation for the axis.
        /// </summary>
        /// <param name="axis">target axis</param>
        /// <returns>ErrorCode</returns>
        public unsafe int EnableBacklashCompensation(Int32 axis)
        {
            return compensationApi->EnableBacklashCompensation(axis);
        }

        /// <summary>
        /// Disable the backlash compensation for the axis.
        /// </summary>
        /// <param name="axis">target axis</param>
        /// <returns>ErrorCode</returns>
        public unsafe int DisableBacklashCompensation(Int32 axis)
        {
            return compensationApi->DisableBacklashCompensation(axis);
        }


        #region IDisposable
        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing">true is called by user, false is called by system</param>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] Boolean disposing)
        {
            // A true argument means an explicit call from Dispose(). A false argument means the
            // system is calling.
            if (disposing)
            {
                DisposeReal();
            }
            else
            {
                FinalizeReal();
            }
        }

        ~Compensation()
        {
            Dispose(false);
        }

        /// <summary>
        /// Dispose
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // The native block has already been released at this point, so finalization is
            // suppressed to avoid a second pass.
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
