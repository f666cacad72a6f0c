/*
 * Checks the library rules directly, without a server. These cover condition searches after a
 * binary round trip, the operator list and the types of the integrated properties, and the
 * serializing of member lists with its limit on types. They also cover full-text keys, media types
 * taken from extensions, hex text for password hashes, the refusal of tickets and thumbnail sizes.
 * A fixed member built by Member and a lookup stub give every search the same data.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Xml.Linq;
using Common;
using Common.CBO;
using Common.Enums;
using Common.Interfaces;
using Raltanex.MyRepository.Utils;
using Raltanex.MyRepository.Utils.Security;
using Raltanex.MyRepositoryData;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The rules in lib/Common that the jobs rest on.
    /// </summary>
    public class LibraryRulesTests
    {
        /// <summary>
        /// A lookup stub: any album it is asked for is put in category 7, and no category is found.
        /// </summary>
        private class Details : IGetDetailById
        {
            public AlbumItem GetAlbumById(uint albumId)
            {
                return new AlbumItem("a") { Id = albumId, CategoryId = 7 };
            }

            public CategoryItem GetCategoryById(uint categoryId)
            {
                return null;
            }
        }

        private static AlbumMember Member()
        {
            // The fixed data the searches match against: number property 1 is 12.5, text property
            // 2 is a city name, version 2, and one history entry by user 4.
            AlbumMember member = new AlbumMember { Id = 3, AlbumId = 2, Name = "Holiday Photo.JPG", FileSize = 2048, CurrentVersionNumber = 2, DateOfInsertToSystem = new DateTime(2020, 5, 1) };
            member.CustomProperties.Add(1, 12.5);
            member.CustomProperties.Add(2, "Bratislava");
            member.History.Add(new HistoryItem { UserId = 4 });
            return member;
        }

        private static bool Finds(object property, object value, SearchOperatorEnum searchOperator)
        {
            AlbumMemberSearcher searcher = new AlbumMemberSearcher();
            searcher.AddCriterium("caption", property, value, searchOperator);
            // The searcher travels to the server serialized, so it is judged after a round trip.
            searcher = (AlbumMemberSearcher)ArrayTools.BinaryDeserializeObject(ArrayTools.BinarySerializeObject(searcher));
            return searcher.EvaulateSearch(Member(), new Details());
        }

        [Fact]
        public void SearchEvaluatesEachOperatorByType()
        {
            CustomPropertyInfo number = new CustomPropertyInfo { Id = 1, Type = TypeCode.Double };
            CustomPropertyInfo text = new CustomPropertyInfo { Id = 2, Type = TypeCode.String };
            CustomPropertyInfo unset = new CustomPropertyInfo { Id = 9, Type = TypeCode.String };

            // Number comparisons: 12.5 > 10 is true, 12.5 < 12.5 is false and 12.5 ≤ 12.5 is true.
            Assert.True(Finds(number, 10.0, SearchOperatorEnum.Greater));
            Assert.False(Finds(number, 12.5, SearchOperatorEnum.Less));
            Assert.True(Finds(number, 12.5, SearchOperatorEnum.LessOrEqual));
            // Contains on a number is true here although 2.0 is not 12.5, so it is not an equality
            // test.
            Assert.True(Finds(number, 2.0, SearchOperatorEnum.Contains));
            // StartsWith ignores case: the upper-case prefix still matches.
            Assert.True(Finds(text, "BRATI", SearchOperatorEnum.StartsWith));
            Assert.True(Finds(text, "slava", SearchOperatorEnum.EndsWith));
            Assert.False(Finds(text, "Kosice", SearchOperatorEnum.Equal));
            // A property the member does not have matches nothing, not even NotEqual.
            Assert.False(Finds(unset, "x", SearchOperatorEnum.NotEqual));
            // Integrated properties come as the enum (the main form) or as its number (the condition rows).
            Assert.True(Finds(IntegratedPropertyEnum.AlbumMemberCurrentVersionPostfix, "photo", SearchOperatorEnum.Contains));
            // Each value is passed in the type the property declares: uint for a category, ushort
            // for a user, short for a version. The category matches through the stub's 7, the user
            // 5 differs from history user 4, and version 2 is greater than 1.
            Assert.True(Finds((int)IntegratedPropertyEnum.Category, (uint)7, SearchOperatorEnum.Equal));
            Assert.True(Finds((int)IntegratedPropertyEnum.InsertedBy, (ushort)5, SearchOperatorEnum.NotEqual));
            Assert.True(Finds((int)IntegratedPropertyEnum.CurrentVersionNumber, (short)1, SearchOperatorEnum.Greater));
            // The member has no voice comment, so Equal with true fails.
            Assert.False(Finds((int)IntegratedPropertyEnum.HasVoiceComment, true, SearchOperatorEnum.Equal));
            Assert.True(Finds((int)IntegratedPropertyEnum.DateOfInsertToSystem, new DateTime(2021, 1, 1), SearchOperatorEnum.Less));
        }

        [Fact]
        public void OperatorsAreOfferedInTheOrderTheRowsTrim()
        {
            // The list follows the enum's order, so an item's index equals its operator value,
            // which the indexing by Contains relies on.
            List<GenericDuoCBO<int, string>> operators = EnumDescriptor.EnumAsCollection<SearchOperatorEnum>();
            Assert.Equal(new[] { (int)SearchOperatorEnum.Equal, (int)SearchOperatorEnum.NotEqual }, operators.Take(2).Select(o => o.FirstObject));
            Assert.Equal("contains", operators[(int)SearchOperatorEnum.Contains].SecondObject);
            // These types match the values given for InsertedBy and Category in the search test
            // above.
            Assert.Equal(TypeCode.UInt16, IntegratedPropertyHelper.GetType(IntegratedPropertyEnum.InsertedBy));
            Assert.Equal(TypeCode.UInt32, IntegratedPropertyHelper.GetType(IntegratedPropertyEnum.Category));
        }

        [Fact]
        public void MemberListRoundTripsThroughBytesAndStream()
        {
            OrderedDictionary members = new OrderedDictionary();
            // The key is the member's Id, a uint.
            members.Add(Member().Id, Member());
            MemoryStream stream = new MemoryStream();
            AlbumMembersCache.BinarySerializeAlbumMembers(members, stream);

            // The same bytes are read twice, once from an array and once from the stream.
            OrderedDictionary fromBytes = AlbumMembersCache.BinaryDeserializeAlbumMembers(stream.ToArray());
            // Writing left the stream at its end, so it is rewound before being read.
            stream.Position = 0;
            OrderedDictionary fromStream = AlbumMembersCache.BinaryDeserializeAlbumMembers(stream);

            // The key is cast to uint because a boxed int 3 would not equal the stored uint key;
            // fromStream[0] uses the integer index by position instead.
            AlbumMember member = (AlbumMember)fromBytes[(object)(uint)3];
            Assert.Equal("Bratislava", member.CustomProperties[2]);
            Assert.Equal(12.5, ((AlbumMember)fromStream[0]).CustomProperties[1]);
            Assert.Equal(Member().Name, AlbumMembersCache.BinaryDeserializeAlbumMember(AlbumMembersCache.BinarySerializeAlbumMember(member)).Name);

            // Received bytes build only the types of the repository's data.
            members[(object)(uint)3] = new StringBuilder("notes");
            stream = new MemoryStream();
            AlbumMembersCache.BinarySerializeAlbumMembers(members, stream);
            // Writing the foreign type succeeds, and only reading it back throws.
            Assert.Throws<SerializationException>(() => AlbumMembersCache.BinaryDeserializeAlbumMembers(stream.ToArray()));
            Assert.Throws<SerializationException>(() => ArrayTools.BinaryDeserializeObject(ArrayTools.BinarySerializeObject(new StringBuilder("notes"))));
        }

        [Fact]
        public void FullTextKeysAreLowerCaseWordsWithoutDiacritics()
        {
            // Words are lower-cased and stripped of diacritics, the repeat in capitals is dropped,
            // the hyphen splits dom from 42, and the punctuation goes.
            List<string> keys = Common.Lexicon.Lexicon.GetNormalizedKeysFromText(new StringBuilder("Žltý kôň, ŽLTÝ dom-42!"));
            Assert.Equal(new[] { "zlty", "kon", "dom", "42" }, keys);
        }

        [Fact]
        public void MediaTypeComesFromTheExtension()
        {
            // The extension is matched without regard to case and the folder part is ignored, and
            // null gives Other instead of throwing.
            Assert.Equal(MediaType.Image, Media.GetMediaType(@"C:\x\photo.JPEG"));
            Assert.Equal(MediaType.Audio, Media.GetMediaType("voice.wav"));
            Assert.Equal(MediaType.Other, Media.GetMediaType("notes.txt"));
            Assert.Equal(MediaType.Other, Media.GetMediaType(null));
            Assert.True(Media.IsIconFile("app.ICO"));
        }

        [Fact]
        public void SavedPasswordHashRoundTripsThroughHexText()
        {
            byte[] hash = { 0, 15, 16, 171, 255 };
            string text = hash.ByteArrayToHexaString();
            // Each byte becomes two upper-case hex digits: 0→00, 15→0F, 16→10, 171→AB, 255→FF.
            Assert.Equal("000F10ABFF", text);
            Assert.Equal(hash, ArrayTools.StringValuesToByteArray(text));
        }

        [Fact]
        public void EveryTicketIsRefusedWithoutTheKey()
        {
            XDocument ticket = XDocument.Parse("<Ticket><Product>MyRepositoryClient</Product><FirstName>A</FirstName><LastName>B</LastName><Signature xmlns=\"http://www.w3.org/2000/09/xmldsig#\" /></Ticket>");
            // A refused ticket gives null, not an exception.
            Assert.Null(new ReliableTicket().VerifyTicket(ticket, ""));
        }

        [Fact]
        public void ThumbnailsFitTheirSizes()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".png");
            using (Bitmap bitmap = new Bitmap(1000, 500))
                bitmap.Save(file);
            try
            {
                // Both sizes keep the 2:1 shape: 128×64 for the small thumbnail and 640×320 for
                // the large one.
                using (Stream thumb = Media.GetThumbFromMediaFile(file, false))
                using (Image image = Image.FromStream(thumb))
                    Assert.Equal(new Size(128, 64), image.Size);
                using (Stream thumb = Media.GetThumbFromMediaFile(file, true))
                using (Image image = Image.FromStream(thumb))
                    Assert.Equal(new Size(640, 320), image.Size);
                // A file that is not media gives null instead of a stream.
                Assert.Null(Media.GetThumbFromMediaFile("notes.txt", false));
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
