/*
 * Names the four sort keys: name, size, type and date.
 */
namespace RalneVo.GLStandardPreview.v2 {
   public enum SortElement {
      Name,
      Size,
      Type,
      Date
   }
}
