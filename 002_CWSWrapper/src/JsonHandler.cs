/*
 * Converts between data-contract objects and JSON text with DataContractJsonSerializer, and also
 * writes flat string maps by hand. Serialize writes the object to a memory stream, decodes it as
 * UTF-8 and then strips null-valued members through sanitizeSerializedJsonString. Deserialize runs
 * the same stripping on incoming text before reading it, so absent and null fields look alike to
 * the model classes. SerializeDictionary does not use the serializer and only escapes backslashes
 * and quotes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Text.RegularExpressions;

namespace CWSWrapper
{
    public class JsonHandler
    {
        /// <summary>
        /// Emits one "key":"value" pair. Both parts must already have been escaped by
        /// jsonizeString.
        /// </summary>
        private static readonly string JSON_STRING_ATTRIBUTE_TEMPLATE = "\"{0}\":\"{1}\"";

        /// <summary>
        /// A null that is a member's whole value: after the colon and before a comma or closing
        /// brace, so the letters null inside a name or string value are left alone.
        /// </summary>
        private static readonly Regex NULL_VALUE = new Regex(@"(?<=:\s*)null(?=\s*[,}])");

        public string Serialize<TEntity>(TEntity entity)
            where TEntity : class
        {
            using (MemoryStream m = new MemoryStream())
            {
                new DataContractJsonSerializer(typeof(TEntity)).WriteObject(m, entity);
                return sanitizeSerializedJsonString(Encoding.UTF8.GetString(m.ToArray()));
            }
        }

        public string Serialize(object entity, Type entityType)
        {
            using (MemoryStream m = new MemoryStream())
            {
                new DataContractJsonSerializer(entityType).WriteObject(m, entity);
                return sanitizeSerializedJsonString(Encoding.UTF8.GetString(m.ToArray()));
            }
        }

        /// <summary>
        /// isNode controls whether the pairs are wrapped in braces. With false the caller gets a
        /// bare list such as "a":"1","b":"2" to splice into a larger object. An empty map gives {}
        /// or an empty string.
        /// </summary>
        public string SerializeDictionary(Dictionary<string, string> map, bool isNode)
        {
            StringBuilder builder = new StringBuilder();

            if (isNode)
            {
                builder.Append('{');
            }

            bool isFirst = true;

            foreach (KeyValuePair<string, string> kvp in map)
            {

                if (!isFirst)
                {
                    builder.Append(',');
                }
                else
                {
                    isFirst = false;
                }

                builder.Append(String.Format(JSON_STRING_ATTRIBUTE_TEMPLATE, jsonizeString( kvp.Key ), jsonizeString(kvp.Value)));
            }

            if (isNode)
            {
                builder.Append('}');
            }

            return builder.ToString();
        }

        public TEntity Deserialize<TEntity>(string entity)
            where TEntity : class, new()
        {
            string sanitizedJsonString = sanitizeSerializedJsonString(entity);

            using (MemoryStream m = new MemoryStream(Encoding.UTF8.GetBytes(sanitizedJsonString)))
            {
                return new DataContractJsonSerializer(typeof(TEntity)).ReadObject(m) as TEntity;
            }
        }

        /// <summary>
        /// Removes members whose value is null, one per pass, until no null is left or a quote
        /// cannot be found. Each pass walks back from the null to the quotes around the member name
        /// and deletes from the opening quote to the end of the value. A following comma goes with
        /// it, as in {"a":1,"b":null,"c":2} becoming {"a":1,"c":2}. For the last member the
        /// preceding comma is removed instead, as in {"a":1,"b":null} becoming {"a":1}.
        /// </summary>
        internal string sanitizeSerializedJsonString(string serializedJsonString)
        {

            // A document that is only null is passed through whole for the serializer to read,
            // rather than being stripped.
            if ("null".Equals(serializedJsonString))
            {
                return serializedJsonString;
            }

            string sanitizedJsonString = serializedJsonString;
            int index = -1;
            bool fieldNotLast = false;
            Match nullValue;
            while ((nullValue = NULL_VALUE.Match(sanitizedJsonString)).Success)
            {
                index = nullValue.Index;
                int indexOfFirstChar = index + "null".Length;
                int indexOfLastChar = sanitizedJsonString.IndexOf(",", indexOfFirstChar);
                fieldNotLast = false;
                // No comma after the null means the member ends the text. The span then stops at
                // the last letter of null.
                if (indexOfLastChar == -1)
                {
                    indexOfLastChar = index + "null".Length - 1;
                    fieldNotLast = true;
                }
                else
                {
                    int indexOfCurlyBrace = sanitizedJsonString.IndexOf("}", indexOfFirstChar);
                    // A closing brace before the next comma means the member is the last in its
                    // object. The span ends just before that brace so the brace is kept.
                    if (indexOfCurlyBrace < indexOfLastChar)
                    {
                        indexOfLastChar = indexOfCurlyBrace - 1;
                        fieldNotLast = true;
                    }
                }
                // Searching backwards from the null, this finds the quote that closes the member
                // name, and the next step finds the one that opens it.
                int indexOfFirstObjChar = sanitizedJsonString.LastIndexOf("\"", index, index - 1);
                if (indexOfFirstObjChar == -1)
                {
                    break;
                }
                int indexOfLastValueBeforeNullChar = sanitizedJsonString.LastIndexOf("\"", indexOfFirstObjChar - 1, indexOfFirstObjChar - 1);
                if (indexOfLastValueBeforeNullChar == -1)
                {
                    break;
                }
                // A last member also needs its leading comma removed. The { check keeps that comma
                // when the member is alone in a nested object, so {"a":1,"x":{"b":null}} becomes
                // {"a":1,"x":{}}.
                if (fieldNotLast)
                {
                    int indexOfLastObjChar = sanitizedJsonString.LastIndexOf(",", indexOfLastValueBeforeNullChar, indexOfLastValueBeforeNullChar - 1);
                    if (indexOfLastObjChar == -1)
                    {
                        sanitizedJsonString = sanitizedJsonString.Remove(indexOfLastValueBeforeNullChar, indexOfLastChar - indexOfLastValueBeforeNullChar + 1);

                    }
                    else
                    {
                        if (sanitizedJsonString.LastIndexOf("{", indexOfLastValueBeforeNullChar, indexOfLastValueBeforeNullChar - 1) > indexOfLastObjChar)
                        {
                            sanitizedJsonString = sanitizedJsonString.Remove(indexOfLastValueBeforeNullChar, indexOfLastChar - indexOfLastValueBeforeNullChar + 1);

                        }
                        else
                        {
                            sanitizedJsonString = sanitizedJsonString.Remove(indexOfLastObjChar, indexOfLastChar - indexOfLastObjChar + 1);
                        }
                    }
                }
                else
                {
                    sanitizedJsonString = sanitizedJsonString.Remove(indexOfLastValueBeforeNullChar, indexOfLastChar - indexOfLastValueBeforeNullChar + 1);
                }
            }

            return sanitizedJsonString;
        }

        /// <summary>
        /// Escapes only backslash and double quote, doing backslash first so the added backslashes
        /// are not doubled again. Null or empty input comes back unchanged, and String.Format
        /// writes a null value as an empty string.
        /// </summary>
        private static string jsonizeString(string input)
        {
            if (string.IsNullOrEmpty(input))
            {
                return input;
            }

            return input.Replace("\\", "\\\\").Replace("\"", "\\\"");
        }
    }
}
