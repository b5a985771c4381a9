/*
 * Two row-adding modes stored as a byte: Inline is 0, Modal is 1.
 */
namespace QuareRio.Repository.Domain.Enums
{
    public enum AddRowMode : byte
    {
        Inline = 0,
        Modal = 1
    }
}
