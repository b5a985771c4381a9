/*
 * Two save modes stored as a byte: RowByRow is 0, SaveButton is 1.
 */
namespace QuareRio.Repository.Domain.Enums
{
    public enum SaveMode : byte
    {
        RowByRow = 0,
        SaveButton = 1
    }
}
