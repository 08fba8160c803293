// Stand-in for the maker's Raltanex.Utils library (not available): a pair of objects for combo boxes and lists.
namespace Raltanex.Utils
{
    public class GenericDuoCBO<T1, T2>
    {
        public GenericDuoCBO(T1 firstObject, T2 secondObject)
        {
            FirstObject = firstObject;
            SecondObject = secondObject;
        }

        public T1 FirstObject { get; set; }
        public T2 SecondObject { get; set; }

        public override string ToString()
        {
            return SecondObject == null ? "" : SecondObject.ToString();
        }
    }
}
