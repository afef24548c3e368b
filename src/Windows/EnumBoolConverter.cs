/*
 * Binds radio buttons to an enum setting: a button is checked when the bound value equals its
 * parameter, and checking it writes that parameter back.
 */
using System.Globalization;
using System.Windows.Data;

namespace SimplestImageViewer.Windows
{
    /// <summary>
    /// 列挙値がパラメータと等しいかどうかをラジオボタンのチェック状態と相互に変換する
    /// </summary>
    public class EnumBoolConverter : IValueConverter
    {
        /// <summary>
        /// 列挙値がパラメータと等しい場合にTrueにする
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value.Equals(parameter);
        }

        /// <summary>
        /// チェックされた場合にパラメータの列挙値にする
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Unchecking returns DoNothing, so a button losing its check never overwrites the
            // value set by the newly checked one.
            return value is true ? parameter : Binding.DoNothing;
        }
    }
}
