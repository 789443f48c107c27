namespace JALRERO.Data.Validate
{
    // Base of the validators of this folder: holds the input, runs CheckData on it and keeps the error text.
    public abstract class DataValidate<T>
    {
        public T Input { get; set; }

        public string Error { get; set; }

        public DataValidate()
        {
        }

        public DataValidate(T input)
        {
            Input = input;
        }

        protected abstract bool CheckData(T input);

        public bool IsValid()
        {
            Error = string.Empty;
            return CheckData(Input);
        }
    }
}
