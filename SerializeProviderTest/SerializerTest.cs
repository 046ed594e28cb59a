/*
 * Checks that Serializer can write several objects one after another into a single file stream and
 * read them back in the same order. Each test writes ten objects built from the loop index, closes
 * the file, reopens it from the start and rebuilds the same objects to compare against what
 * Deserialize returns. This only passes if each Serialize call leaves a record that a single
 * Deserialize call consumes exactly, so the next read starts at the next object.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;
using System.IO;
using QuaveRel.SerializeProvider;
using QuaveRel.IndexEntities.Document;


namespace SerializeProviderTest
{
    [TestClass]
    public class SerializerTest
    {
        /// <summary>
        /// MSTest assigns this through the TestContext property before each test runs.
        /// </summary>
        private TestContext testContextInstance;

        public TestContext TestContext
        {
            get
            {
                return testContextInstance;
            }
            set
            {
                testContextInstance = value;
            }
        }
        [TestMethod]
        public void SerializeTest()
        {
            // Only a name is generated, not a file, and it resolves against the current working
            // directory.
            string path = Path.GetRandomFileName();

            int tasks = 10;

            using (FileStream fs = new FileStream(path, FileMode.Create))
            {
                for (int i = 0; i < tasks; i++ )
                {
                    User user = new User(i);
                    // Every call appends to the same open stream, with no separator written by the
                    // test.
                    Serializer.Serialize<User>(fs, user);
                }
            }
            using (FileStream fs = new FileStream(path, FileMode.Open))
            {
                for (int i = 0; i < tasks; i++)
                {
                    User user1 = new User(i);
                    User user2 = Serializer.Deserialize<User>(fs);
                    // Equality here goes through User.Equals, so matching contents, not the same
                    // instance, are what pass.
                    Assert.AreEqual(user1, user2);

                }
            }

            File.Delete(path);
        }

        [TestMethod]
        public void SerializeTestDocument()
        {
            string path = Path.GetRandomFileName();

            int tasks = 10;

            using (FileStream fs = new FileStream(path, FileMode.Create))
            {
                for (int i = 0; i < tasks; i++)
                {
                    ParsedDocumentEntity document = new ParsedDocumentEntity(i, i.ToString(), i.ToString(), i.ToString());
                    Serializer.Serialize(fs,document);
                }
            }
            using (FileStream fs = new FileStream(path, FileMode.Open))
            {
                for (int i = 0; i < tasks; i++)
                {
                    ParsedDocumentEntity document = new ParsedDocumentEntity(i, i.ToString(), i.ToString(), i.ToString());
                    ParsedDocumentEntity res = Serializer.Deserialize<ParsedDocumentEntity>(fs);

                    // Only DocID is compared; the three string fields are not checked.
                    Assert.AreEqual(document.DocID, res.DocID);
                }
            }

            File.Delete(path);
        }
    }
}
