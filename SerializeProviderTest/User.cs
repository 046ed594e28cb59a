/*
 * Defines a record marked for both .NET binary serialization and protobuf-net, with an Equals that
 * compares every field, so a deserialized copy can be checked against the instance it came from.
 */
using System;

namespace SerializeProviderTest
{
    [Serializable]
    [ProtoBuf.ProtoContract]
    class User
    {
        /// <summary>
        /// Lets a deserializer create an instance without running the constructor that fills in
        /// data.
        /// </summary>
        User() { }

        public User(int id)
        {
            UserID = id;
            UserName = string.Format("name: {0}", id);
            // The array holds id + 1 entries, each its own index as text; id 2 gives "0", "1",
            // "2".
            StringArray = new string[id + 1];
            for (int i = 0; i < id + 1; i++)
            {
                StringArray[i] = i.ToString();
            }
        }

        public override bool Equals(object obj)
        {
            User user = obj as User;
            if (user == null)
                return false;

            bool result = UserID == user.UserID;
            if (!result)
                return false;

            result = UserName.Equals(user.UserName);
            if (!result)
                return false;

            result = StringArray.Length == user.StringArray.Length;
            if (!result)
                return false;

            // Elements are compared in order, and the loop returns false at the first mismatch.
            for (int i = 0; i < StringArray.Length; i++)
            {
                result = StringArray[i].Equals(user.StringArray[i]);
                if (!result)
                    return false;
            }

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// These numbers are the protobuf field tags, so changing one stops earlier serialized data
        /// from mapping back to its property.
        /// </summary>
        [ProtoBuf.ProtoMember(1)]
        public int UserID { get; set; }
        [ProtoBuf.ProtoMember(2)]
        public string UserName { get; set; }
        [ProtoBuf.ProtoMember(3)]
        public string[] StringArray { get; set; }
    }
}
