namespace QuareRio.Repository.Utilities
{
    /// <summary>
    /// A calculation action of a prop with the value it is run with.
    /// </summary>
    public class PropAndAction
    {
        public int PropCalcActionId { get; set; }
        public string PropCalcActionValue { get; set; }
    }
}
