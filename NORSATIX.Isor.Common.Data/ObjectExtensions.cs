using System;
using System.IO;
using System.Runtime.Serialization;

namespace NORSATIX.Isor.Common.Data
{
    /// <summary>
    /// Přídavky pro Object typy
    /// </summary>
    public static class ObjectExtensions
    {
        /// <summary>
        /// Klonování objektů.
        /// => musí implementovat atribut [Serializable]
        /// </summary>
        /// <typeparam name="T">Typ objektu</typeparam>
        /// <param name="source"></param>
        /// <returns>Kopie objektu. Když je Null, vrací to Null (defaultní chování) => nelze nic rozumného jiného v generickém typu vložit</returns>
        public static T Clone<T>(this T source)
        {
            // The serializer is built for the static type T, so a derived runtime instance must be
            // a known type of T or WriteObject throws.
            DataContractSerializer ser = new DataContractSerializer(typeof(T));
            using (var ms = new MemoryStream())
            {
                ser.WriteObject(ms, source);
                // Rewind after writing so that ReadObject starts from the first byte.
                ms.Seek(0, SeekOrigin.Begin);
                // The result is a new graph built by deserialization, which is what makes this a
                // deep copy.
                return (T)ser.ReadObject(ms);
            }
        }
    }
}
