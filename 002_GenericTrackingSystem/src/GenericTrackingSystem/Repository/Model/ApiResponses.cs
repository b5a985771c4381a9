namespace GenericTrackingSystem.Repository.Model
{
    /// <summary>
    /// An API answer that carries the data asked for.
    /// </summary>
    public class DataResponse<T>
    {
        public DataResponse(T data)
        {
            Data = data;
        }

        public T Data { get; }
    }

    /// <summary>
    /// An API answer that reports why the request could not be carried out.
    /// </summary>
    public class MessageResponse<T>
    {
        public MessageResponse(T message)
        {
            Message = message;
        }

        public T Message { get; }
    }
}
