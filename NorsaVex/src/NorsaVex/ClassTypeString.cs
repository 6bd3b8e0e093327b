/*
 * Holds the category strings written to a map object's 類別 column when it is created.
 */
using System.Web;

namespace NorsaVex
{
    public static class ClassTypeString
    {
        public const string 一般地點 = "一般地點";
        public const string 任務地圖物件 = "任務地圖物件";
        public const string 撿物任務明細 = "撿物任務明細";
        public const string 跑點任務明細 = "跑點任務明細";
        public const string 挖掘任務明細 = "挖掘任務明細";
    }
}
