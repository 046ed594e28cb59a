namespace QuaveRel.IndexEntities.Dictionary
{
    /// <summary>
    /// 文章中对词项做出的修饰，以整数值存入HitListEntity.FontSize
    /// </summary>
    public enum TermEmphasizedBits
    {
        /// <summary>
        /// 无修饰
        /// </summary>
        Normal
    };
}
