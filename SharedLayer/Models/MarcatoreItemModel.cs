namespace SharedLayer.Models
{
    /// <summary>
    /// One scorer of an event's scorer list (GetMarcatori), with his team; the row shows the
    /// team's jersey, or SquadraJerseyDefault when that does not load.
    /// </summary>
    public class MarcatoreItemModel
    {
        #region Json-Properties
        public string Name { get; set; }
        public string Squadra { get; set; }
        public SquadraModel SquadraExtraInfo { get; set; }
        #endregion
        #region Model-Properties
        public AvvenimentoModel Avvenimento { get; set; }
        public string SquadraJersey
        {
            get { return SquadraExtraInfo?.Jersey; }
        }
        public string SquadraJerseyDefault { get; set; }
        #endregion
    }
}
