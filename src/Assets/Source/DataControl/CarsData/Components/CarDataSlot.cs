namespace Assets.Source.DataControl.CarsData.Components
{
    /// <summary>
    /// One car's data slot.
    /// </summary>
    public class CarDataSlot
    {
    }
}
