/*
 * Declares how messages are shown: one-off messages, plus keyed messages with an
 * ErrorMessage.MType that can be removed by key or cleared all together.
 */
using Tsunami_damage_predictive_tool.MainData;

/// <summary>
/// Tsunami_damage_predictive_tool.SettingData
/// このツールの設定値に関する記録するクラスのnamespace
/// </summary>
namespace Tsunami_damage_predictive_tool.SettingData
{
    /// <summary>
    /// メッセージの表示を行うクラスのインターフェース
    /// </summary>
    public interface ManagementMessage
    {
        void OnetimeMessage(string message);

        void Set(object key, ErrorMessage.MType type, string message);

        void Remove(object key);

        void AllClear();
    }


}
