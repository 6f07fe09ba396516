namespace Brarovik.Net
{
    /// <summary>
    /// A request or response of the game server, packed as UTF-8 JSON of its public properties.
    /// </summary>
    public class Model
    {
        public virtual string ToJson(bool isPretty = false)
        {
            return ModelSerializer.ToJson(this, isPretty);
        }

        /// <summary>Sets every property from the packed bytes.</summary>
        public virtual void Unpack(byte[] bytes)
        {
            object read = ModelSerializer.Unpack(bytes, GetType());
            foreach (var property in GetType().GetProperties())
            {
                if (property.CanRead && property.CanWrite)
                {
                    property.SetValue(this, property.GetValue(read));
                }
            }
        }

        public virtual byte[] Pack()
        {
            return ModelSerializer.Pack(this);
        }

        public virtual string BuildQuery()
        {
            return ModelSerializer.BuildQuery(this);
        }
    }
}
