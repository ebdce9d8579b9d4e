namespace PritaVio.Models
{
    /// <summary>
    /// Standard API response model.
    /// </summary>
    public class ApiResponse<T>
    {
        /// <summary>
        /// Data is nullable, so check IsSuccess before reading it.
        /// </summary>
        public bool IsSuccess { get; set; }
        public T? Data { get; set; }
        public string? ErrorMessage { get; set; }
        public string? ApiMessage { get; set; }
    }
}
