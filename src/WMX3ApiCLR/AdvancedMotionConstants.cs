namespace WMX3ApiCLR
{
    /// <summary>
    /// Compile-time limits shared by the wrapper types; const values are copied into callers at
    /// build time, so changing one here needs every dependent assembly rebuilt.
    /// </summary>
    public class AdvancedMotionConstants
    {
        /// <summary>
        /// @~English @brief The maximum number of dimensions for spline interpolation. @~Japanese @brief スプライン補間の最大次元数
        /// </summary>
        public const int MaxSplineDimensions = 8;
        
        /// <summary>
        /// @~English @brief The maximum number of spline channels. @~Japanese @brief スプラインの最大チャンネル数
        /// </summary>
        public const int MaxSplineChannel = 128;
        
        /// <summary>
        /// @~English @brief The maximum number of points allowed for a single path interpolation append call. @~Japanese @brief 一回のパス補間追加呼び出しで許可される最大ポイント数
        /// </summary>
        public const int MaxPathInterpolateAppendPoints = 512;
        
        /// <summary>
        /// @~English @brief The maximum number of dimensions for 2D path interpolation. @~Japanese @brief ２次元パス補間の最大次元数
        /// </summary>
        public const int MaxPathInterpolateDimensions = 2;
        
        /// <summary>
        /// @~English @brief The maximum number of buffered velocity profiling outputs for 2D path interplation. @~Japanese @brief ２次元パス補間の最大バッファできる速度プロファイル生成出力の数
        /// </summary>
        public const int MaxPathInterpolateOutputs = 512;
        
        /// <summary>
        /// @~English @brief The maximum number of dimensions for 3D path interpolation. @~Japanese @brief ３次元パス補間の最大次元数
        /// </summary>
        public const int Max3DPathInterpolateDimensions = 3;
        
        /// <summary>
        /// @~English @brief The maximum number of points allowed for a single PathInterpolationWithRotationAppend call. @~Japanese @brief 一回のパス補間追加呼び出し（PathInterpolationWithRotationAppend）で許可される最大ポイント数
        /// </summary>
        public const int MaxPathIntplWithRotationAppendPoints = 1024;
        
        /// <summary>
        /// @~English @brief The maximum number of channels (3D position and 3D rotation) for path interpolation with rotation. @~Japanese @brief 回転付パス補間の最大チャンネル数
        /// </summary>
        public const int MaxPathIntplWithRotationChannel = 128;
        
        /// <summary>
        /// @~English @brief The maximum number of axes for path interpolation. @~Japanese @brief パス補間の最大次元数
        /// </summary>
        public const int MaxPathIntplLookaheadDimensions = 6;
        
        /// <summary>
        /// @~English @brief The maximum number of points allowed for a single PathInterpolateLookaheadAppend call. @~Japanese @brief 一回のパス補間追加呼び出し（PathInterpolateLookaheadAppend）で許可される最大ポイント数
        /// </summary>
        public const int MaxPathIntplLookaheadAppendPoints = 1500;
        
        /// <summary>
        /// @~English @brief The maximum number of channels for path interpolation. @~Japanese @brief パス補間の最大チャンネル数
        /// </summary>
        public const int MaxPathIntplLookaheadChannel = 128;
        
        /// <summary>
        /// @~English @brief The maximum number of output points for each segment of the path. @~Japanese @brief パスの各セグメント毎の最大出力ポイント数
        /// </summary>
        public const int MaxPathIntplLookaheadOutputPerSegment = 128;
        
        /// <summary>
        /// Upper bound on smoothing cycles for lookahead path interpolation; unlike its neighbours
        /// it has no doc comment, so this is the only description.
        /// </summary>
        public const int MaxPathIntplLookaheadSmoothingCycles = 2000;

        /// <summary>
        /// @~English @brief The maximum number of daxillary axes for path interpolation. @~Japanese @brief パス補間の最大補助軸数
        /// </summary>
        public const int MaxPathIntplLookaheadAuxiliaryAxes = 3;
        
        /// <summary>
        /// @~English @brief The maximum number of points in an ECAM table. @~Japanese @brief ECAMテーブルの最大ポイント数
        /// </summary>
        public const int MaxEcamPoints = 4096;
        
        /// <summary>
        /// @~English @brief The maximum number of simultaneously operating ECAM processes. @~Japanese @brief 同時に実行可能なECAM処理の最大数
        /// </summary>
        public const int MaxEcamChannel = 8;
        
        /// <summary>
        /// Holds only constants, so an instance carries no state; the constructor is public but
        /// creating one has no effect.
        /// </summary>
        public AdvancedMotionConstants()
        {
        }
    }
}
