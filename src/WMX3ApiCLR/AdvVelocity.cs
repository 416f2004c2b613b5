namespace WMX3ApiCLR
{
    /// <summary>
    /// Holds the native AdvancedMotion pointer for velocity functions; as shown it has no other
    /// members.
    /// </summary>
    public class AdvVelocity
    {
        unsafe private wmx3Api.AdvancedMotion* amapi;


        /// <summary>
        /// @if ENGLISH
        /// @~English
        /// @brief Constructor of the AdvVelocity class.
        /// @~Japanese
        /// @brief AdvVelocity クラスのコンストラクタ
        /// @else
        /// @~English
        /// @brief Constructor of the AdvVelocity class.
        /// @~Japanese
        /// @brief AdvVelocity クラスのコンストラクタ
        /// @endif
        /// </summary>
        /// <param name="amapi">
        /// @if ENGLISH
        /// @~English @brief Pointer to the AdvancedMotion class in the WMX API internal library. @~Japanese @brief WMX API 内部ライブラリの AdvancedMotion クラスへのポインタ
        /// @else
        /// @~English @brief Pointer to the AdvancedMotion class in the WMX API internal library. @~Japanese @brief WMX API 内部ライブラリの AdvancedMotion クラスへのポインタ
        /// @endif
        /// </param>
        unsafe public AdvVelocity(wmx3Api.AdvancedMotion* amapi)
        {
            // Stored without a null check or ownership; the native object must stay alive as long
            // as this instance.
            this.amapi = amapi;
        }
    }
}
