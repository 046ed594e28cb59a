/*
 * Builds a small index once from a mini SogouT2 data file, then checks the reader's lookups
 * against it: terms and term IDs, inverted lists, document counts, original and parsed documents,
 * and two readers open at once. Class setup points the data path at the mini file, clears the
 * sub-index and index directories, creates the sub-indexes and merges them. Class cleanup deletes
 * both directories and puts the data path back. Each test opens its own Index over the merged
 * files and disposes it. The expected numbers and strings hold only for that mini data file.
 */
namespace IndexTest
{
    using System;
    using System.IO;
    using System.Collections.Generic;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using QuaveRel.ConfigProvider;
    using QuaveRel.IndexCreator;
    using QuaveRel.IndexMerger;
    using QuaveRel.IndexReader;
    using Index = QuaveRel.IndexReader.Index;
    using QuaveRel.IndexEntities.Dictionary;
    using QuaveRel.IndexEntities.Document;

    /// <summary>
    ///这是 IndexTest 的测试类，旨在
    ///包含所有 IndexTest 单元测试
    ///</summary>
    [TestClass()]
    public class IndexTest
    {

        /// <summary>
        /// Backing field for TestContext, which the test framework sets before each test runs.
        /// </summary>
        private TestContext testContextInstance;

        /// <summary>
        /// Data root read at class setup, before the data path is changed.
        /// </summary>
        private static string quaverelDataRoot;
        /// <summary>
        /// Data path in effect before setup swaps in the mini file; cleanup writes it back.
        /// </summary>
        private static string sougouDataPath;

        /// <summary>
        ///获取或设置测试上下文，上下文提供
        ///有关当前测试运行及其功能的信息。
        ///</summary>
        public TestContext TestContext
        {
            get
            {
                return this.testContextInstance;
            }
            set
            {
                this.testContextInstance = value;
            }
        }

        /// <summary>
        ///创建并合并测试用的索引
        ///</summary>
        [ClassInitialize()]
        public static void MyClassInitialize(TestContext testContext)
        {
            //保存原来的配置
            quaverelDataRoot = ConfigCommon.Default.QuaveRelDataRoot;
            sougouDataPath = ConfigDataProvider.Default.SogouT2DataPath;

            // Points the shared configuration at the mini data file, so the index is built from a
            // small fixed input and the expected counts below (500 documents, 1089 terms) hold.
            ConfigDataProvider.Default.SogouT2DataPath = "../Data/SogouT2.mini.txt";
            // Both directories are the data root joined to a relative setting by plain string
            // concatenation, with no separator added.
            string subIndexDir = ConfigCommon.Default.QuaveRelDataRoot + ConfigIndex.Default.SubIndexDir;
            string indexDir = ConfigCommon.Default.QuaveRelDataRoot + ConfigIndex.Default.IndexDir;

            //如果已经存在先删除文件夹
            if (Directory.Exists(subIndexDir))
                Directory.Delete(subIndexDir, true);
            // The merged index is cleared as well, because the merger's constructor throws
            // ArgumentException when an index dictionary file already exists, as
            // SubIndexMergerTest checks.
            if (Directory.Exists(indexDir))
                Directory.Delete(indexDir, true);

            // Order matters: the sub-indexes must be on disk before the merger combines them into
            // the index that Index reads.
            SubIndexCreator subIndexCreator = new SubIndexCreator();
            subIndexCreator.CreateSubIndex();
            // The merger is disposed right after merging, before any test opens an Index over its
            // output.
            using (SubIndexMerger merger = new SubIndexMerger())
                merger.Merge();
        }

        /// <summary>
        ///删除索引并恢复配置
        ///</summary>
        [ClassCleanup()]
        public static void MyClassCleanup()
        {
            // Deletes without checking that the directories exist, since setup created both.
            Directory.Delete(ConfigCommon.Default.QuaveRelDataRoot + ConfigIndex.Default.SubIndexDir, true);
            Directory.Delete(ConfigCommon.Default.QuaveRelDataRoot + ConfigIndex.Default.IndexDir, true);
            // Restores the data path saved at setup.
            ConfigDataProvider.Default.SogouT2DataPath = sougouDataPath;
        }

        /// <summary>
        ///Index 构造函数 的测试
        ///</summary>
        [TestMethod()]
        public void IndexConstructorTest()
        {
            // Constructing an Index opens the merged index; SubIndexMergerTest shows it throws
            // ArgumentException when no index directory exists.
            Index target = new Index();
            Assert.IsNotNull(target);
            target.Dispose();
        }

        /// <summary>
        ///GetMaxTermID 的测试
        ///</summary>
        [TestMethod()]
        public void GetMaxTermIDTest()
        {
            using (Index target = new Index())
            {
                // 1089 is the value for the mini data file; GetTermByIDTest expects null at this
                // ID, so valid term IDs run from 0 to 1088.
                int expected = 1089;
                int actual = target.GetMaxTermID();
                Assert.AreEqual(expected, actual);
            }
        }

        /// <summary>
        ///GetTermByID 的测试
        ///</summary>
        [TestMethod()]
        public void GetTermByIDTest()
        {
            using (Index target = new Index())
            {
                int termID = 0;
                string expected = string.Empty;

                // Fixed IDs check known terms at the start, middle and upper part of the ID range
                // built from the mini file.
                termID = 0;
                expected = "缓冲";
                string actual = target.GetTermByID(termID);
                Assert.AreEqual(expected, actual);

                termID = 100;
                expected = "运营";
                actual = target.GetTermByID(termID);
                Assert.AreEqual(expected, actual);

                termID = 1000;
                expected = "远远";
                actual = target.GetTermByID(termID);
                Assert.AreEqual(expected, actual);

                // An ID far above the maximum returns null rather than throwing.
                termID = 10000;
                expected = null;
                actual = target.GetTermByID(termID);
                Assert.AreEqual(expected, actual);

                // The maximum itself is also out of range: GetMaxTermID is one past the last valid
                // ID and works as an exclusive bound.
                termID = target.GetMaxTermID();
                actual = target.GetTermByID(termID);
                Assert.IsNull(actual);
            }
        }

        /// <summary>
        ///GetTermID 的测试
        ///</summary>
        [TestMethod()]
        public void GetTermIDTest()
        {
            using (Index target = new Index())
            {
                string term = string.Empty;
                int expected = 0;
                int actual;
                // The loop covers every ID below the maximum, the same exclusive bound used in
                // GetTermByIDTest.
                int maxTermID = target.GetMaxTermID();
                for (int i = 0; i < maxTermID; i++)
                {
                    term = target.GetTermByID(i);
                    // Looking up the string returned for an ID must give back that same ID, so the
                    // mapping must be one-to-one both ways; two IDs sharing one term would fail
                    // here.
                    actual = target.GetTermID(term);
                    expected = i;
                    Assert.AreEqual(expected, actual);
                }
            }
        }

        /// <summary>
        ///GetInvertedListByTerm 的测试
        ///</summary>
        [TestMethod()]
        public void GetInvertedListByTermTest()
        {
            using (Index target = new Index())
            {
                string term = string.Empty;

                // Results are keyed by document ID; 107 of the 500 documents contain this term,
                // including document 0 and document 499, the last one.
                term = "许多";
                Dictionary<int, InvertedListEntity> actual = target.GetInvertedListByTerm(term);
                Assert.AreEqual(107, actual.Count);
                Assert.AreEqual(0, actual[0].DocID);
                Assert.AreEqual(1, actual[0].TFInDoc);
                // TFInDoc counts occurrences in a document and HitList holds one entry per
                // occurrence, so the two must agree.
                Assert.AreEqual(actual[499].TFInDoc, actual[499].HitList.Count);

                // A Latin-letter term is checked too: each entry's key must equal its DocID, and
                // each listed document must contain the term at least once.
                term = "are";
                actual = target.GetInvertedListByTerm(term);
                Assert.AreEqual(actual.Count, 8);
                foreach (KeyValuePair<int, InvertedListEntity> pair in actual)
                {
                    int docID = pair.Key;
                    InvertedListEntity entity = pair.Value;
                    Assert.AreEqual(docID, entity.DocID);
                    Assert.AreEqual(entity.TFInDoc, entity.HitList.Count);
                    Assert.IsTrue(entity.TFInDoc >= 1);
                }
            }
        }

        /// <summary>
        ///GetMaxDocumentID 的测试
        ///</summary>
        [TestMethod()]
        public void GetMaxDocumentIDTest()
        {
            using (Index target = new Index())
            {
                // The mini file yields 500 documents, so valid document IDs are 0 to 499.
                int expected = 500;
                int actual = target.GetMaxDocumentID();
                Assert.AreEqual(expected, actual);
            }
        }

        /// <summary>
        ///GetOriginalDocumentByID 的测试
        ///</summary>
        [TestMethod()]
        public void GetOriginalDocumentByIDTest()
        {
            using (Index target = new Index())
            {
                // Content is compared as one whole string, so stored text must come back
                // unchanged, including its non-standard characters.
                int docID = 0;
                string expectedContent = "（缓冲过程请稍等）\uE525２００１年登台亮相的《石器时代》作为中国最早的网络游戏之一，在很多玩家的心中都留下了纯朴可爱的美好回忆，那些和三五好友在一起玩游戏的日子真让人怀念。《石器》的音乐休闲意味十足，现代电子节奏配上朴素的鼓声，还有模仿悠远年代的原始人声来相和，给人一种清新却带点远古色彩的感觉，这种简单纯粹之感总能让人感到无比的轻松愉悦。\uE525２００２年，作为中国游戏市场上第一款３Ｄ网游产品，《精灵》一露面就以绚丽的画面效果和动听的音乐吸引了众多的玩家，一时盛况空前。由于种种原因，《精灵》在２００５年暂停其在大陆的运营，但在２００６年《精灵》重获新生，继续带给我们精灵般动人的游戏音乐。《精灵》的配乐采用大量的电子乐音，或活泼轻快或神秘玄幻，节奏感强烈，向玩家展现出一个远离尘世喧嚣的自由精灵世界，伴着这样的音乐，在《精灵》的国度里尽情徜徉可以体会到一种久违的感动。\uE525网游《天堂》系列一贯都坚持唯美的风格，场景华丽，人物及道具看来都是非常让人赏心悦目的，《天堂》现在已出了续作《天堂ＩＩ》，比起后者的优美乐章前作也毫不逊色，历经岁月的洗礼而愈发闪耀出夺目光彩，其配乐以管弦乐为主，旋律优美，呈现出一种很恢宏大气的风格，聆听来自《天堂》如好莱坞大片般的辉煌配乐，玩家能够从中能够得到很高的听觉享受。\uE525想必很多玩家都忘不了《仙境传说》（ＲＯ）的美妙之音，这是一款改编自超人气作家李明真同名幻想漫画的优秀游戏，以韩国作曲家ＥＳＴｉ\uE525（Ｐａｒｋ\uE525Ｊｉｎ－Ｂｅｅ）为核心的作曲小组ＳｏｕｎｄＴｅＭＰ已经先后为游戏创作了超过百首的背景音乐，\uE525旋律十分轻柔悦耳，\uE525给游戏更增添了几分幻想的色彩。《仙境传说》官方发布了＂挚爱永恒＂游戏原声大碟，包含日、韩、中文几种版本的ＲＯ主题曲等，现在我们可以大饱耳福了，不仅能在游戏的仙境中领略音乐的魅力，还能在线下也欣赏回味，真是人生一大快事啊！\uE525《热血传奇》可谓是许多人了解网游的第一课，六年的风雨过去了，这款当年风靡神州的游戏已然成就了人们心中的传奇，游戏中铿锵磅礴的配乐是否依然让你听来热血沸腾呢？这款老游戏的经典配乐不会随着岁月的流逝而失去光彩，大气磅礴的旋律，铿锵激昂的节奏，游戏中的战斗与荣耀，命运与征服，油然而生的自豪感随着精彩的乐章早已在玩家的心中烙下了深刻的印记。\uE525《奇迹》是一款由韩国Ｗｅｂｚｅｎ（网禅）公司开发的全３Ｄ网络游戏，拥有为数庞大的支持者，游戏画面极其华彩绚丽，系统非富多彩，可玩性相当高，其优美的配乐更是给众多玩家留下了很深的印象，游戏的音乐风格多样化，无论是震撼的战斗乐章，还是如天籁般的天使圣歌都有很高的音乐品质，可以说是历代网游配乐中的上乘之作。\uE525《魔力宝贝》自２００２年面世以来吸引了无数忠实ＦＡＮＳ，\uE525相当多的女性玩家也是从这款游戏开始接触网游。《魔力宝贝》的画面十分亮丽，充满日式风味，玩家可以通过丰富多变的职业创造出自己心目中最理想的游戏世界。游戏的配乐非常可爱清新，充满休闲趣味，精彩配乐原声专辑也已上市，让玩家在玩游戏的过程中得到完全的放松与娱乐享受。\uE525元老级网游《龙族》现在也有了新的延续，《新龙族》以原《龙族》为基础，进行了情节、场景、任务、道具方面的重新编排和扩展。当年的《龙族》画风细致优美，并拥有独特的创造与生活技能系统，是一款非常受玩家喜爱的网游，其动听的游戏配乐更让人难以忘怀，优美的音乐将游戏氛围烘托得恰到好处，伴着动人的配乐，每一个绚丽的游戏场景都变得栩栩如生，也许在《新龙族》中，我们可以找到曾经难忘的感觉。\uE525增值电信业务经营许可证Ｂ２－２００４０１４４\uE525\uE525京ＩＣＰ证０３０３６７号\uE525\uE525";
                string expectedURL = "http://news.17173.com/zhuanti/classicmusic/";
                OriginalDocumentEnity actual = target.GetOriginalDocumentByID(docID);
                Assert.AreEqual(docID, actual.DocID);
                Assert.AreEqual(expectedURL, actual.URL);
                Assert.AreEqual(expectedContent, actual.Content);

                // GetMaxDocumentID() - 1 is the last document, 499 here.
                docID = target.GetMaxDocumentID() - 1;
                expectedContent = "唐雅君简介\uE525\uE525唐雅君是目前全球华人最大俱乐部连锁的创办者兼董事长。唐雅君毕业于文化大学舞蹈系，１９８２年在台北市开设了第一家以舞蹈教学为主的「雅姿韵律世界」。１９９２年，转型为复合式经营的亚力山大健康休闲俱乐部。目前，亚力山大企业集团旗下共拥有３５个据点及多重品牌，包含亚爵会馆、亚力山大会馆、君ＳＰＡ，事业版图包含台湾及大陆。唐雅君目前正在台北国立政治大学攻读ＥＭＢＡ的学位，是在专业健身产业领域中非常活跃的一员。\uE525ＣＢＩ：\uE525您看起来就像是一位天生的创业家，是什么样的生长背景影响你想拥有自己的事业？\uE525ＣＴ：\uE525我父亲是职业军人，长期在外，大部分时间都是和妈妈、妹妹一起生活，也因此从小养成独立而负责任的态度。在学校，我积极参与许多活动，同时在家里也成为妹妹的「小老师」。在我开始学舞的时代，珍芳达非常的受欢迎，我发现，除了爵士舞和现代舞之外，我也热爱有氧舞蹈。我也喜欢表现，尤其更热爱别人给我的掌声。因此当我踏入健身产业之际，我独立及喜爱与人群接触的个性帮助我吸引到很多学生。\uE525ＣＢＩ：\uE525请问您是亚洲所有俱乐部中第一位女性创业家吗？您是否认为在男性主导的市场中一同竞争有所困难？\uE525ＣＴ：\uE525事实上，我并非这个产业中的第一位女性创业家。１９８０年代，我初次踏入这个产业，多数台湾的健身事业是呈现舞蹈教室的型态且多由女性经营。但在多年的创业过程中，我将经营型态成功转变成为更个人化及专业化的领域，懂得小心谨慎的处理各种事情才是成功的症结所在，性别并不是个问题。\uE525ＣＢＩ：\uE525亚力山大企业集团是目前南亚最大的健身连锁中心之一，您是如何造就这惊人的成就？\uE525ＣＴ：\uE525清楚的愿景、专注、对市场需求的敏感度、求变…．等，我们不断持续的在这个产业建立许多新的经营模式。１９８２年，我在台北精华地段成立了第一家「雅姿韵律世界」，当时市场环境很单纯，同业的规模也都不大。最后我发现，我的顾客要的不只是这样，于是１９９２年，开始转型为适合全家人的亚力山大健康休闲俱乐部至今，共有３０家的俱乐部。亚力山大健康休闲俱乐部的会员主要为２０－５０岁的白领阶级。\uE525接下来我们又开创了几个不同品牌，２００１年成立亚爵会馆，提供商务人士放松、社交及运动的空间。２００２年，在大陆上海新天地开设了亚力山大会馆，现在并于北京另有两家分馆。今年，我们又开创了另一个新的品牌－君ＳＰＡ，提供女性ＳＰＡ更个人化、高优质的金字塔阶级服务，我的目标是让台湾成为亚洲的ＳＰＡ中心。目前亚力山大集团总计共有３３家营业据点。\uE525ＣＢＩ：\uE525＂亚力山大＂的命名是否具有特殊涵义？\uE525ＣＴ：\uE525没有！当我的俱乐部开始受到注意，很多大楼都想藉由我们的名气变得更有名，由于我的第一家「雅姿韵律世界」就位于亚力山大大楼，因此我后来将俱乐部更名为「亚力山大健康休闲俱乐部」。\uE525ＣＢＩ：\uE525您是如何建立第一家俱乐部？您是如何让亚力山大企业集团持续成长？\uE525ＣＴ：\uE525１９８２年，为了帮助我完成梦想，母亲将家中的房子卖掉，我就用这笔六万美金开了第一家「雅姿韵律世界」，自此我从中赚取了不少收益，且因为我过去的财务纪录很好，所以我总能从银行的借贷中获取较低的利息并且能偿还现金，同时我自己也工作并与许多公司合作去减低支出，也因此我们比其它竞争者拥有更好的优势。\uE525ＣＢＩ：\uE525谁是亚力山大企业集团的真正拥有者？\uE525ＣＴ：\uE525我的家人，包含我的父母、妹妹唐心如以及我个人共拥有公司９０％的股份，心如从创业初期就一直跟着我，目前是公司的营运长。她是一位非常棒的帮手并且擅长于公司管理及内部行政事务。公司其余百分之十则是由员工持有，亚力山大企业集团计划将于２００６年上市上柜。\uE525ＣＢＩ：\uE525谈谈能引领您成功的原因。之前您曾提到你试着去符合消费者的需求，请描述一下如何进行。\uE525ＣＴ：\uE525我深信事业的成功在于方便别人的不方便，我们实际提供各类型俱乐部、弹性入会方案以及不同的商品组合服务去满足消费者的需求。我是台湾第一位发展出复合式经营的模式，包含运动、美食和ＳＰＡ服务。但我的市场敏锐度且同时告诉我必须进行市场区隔，这也是我创立不同品牌去符合不同需求的原因。\uE525我甚至试着去满足我们主要客群对于环境设计的需求。以亚爵会馆为例，便是请知名设计师针对商务人士需求所设计，包含富有禅意、东方文化或泰式风情。相反地，例如世贸分部则因位于商业区段且１８－２５岁是主要客群之故，我们也为此做了不同的装潢设计及课程，甚至连流量都做过特别考量。\uE525ＣＢＩ：\uE525您的会员制度如何？提供哪些入会方案？\uE525ＣＴ：\uE525会员一般需要支付八百五十美金的入会费及每月三十元美金的月费，这些费用可提供会员三年无限制的进入俱乐部及使用各项设施。但另外我们针对个别需求提供其它弹性的入会方案，包含家庭卡、公司卡、品味卡及ＳＰＡ卡等。我们不断地去创造更多不同的产品服务组合以符合消费者的需求，过去五年来，我们持续成长百分之二十新会员的以及平均百分之八十五的会员保留率。\uE525ＣＢＩ：\uE525亚洲的健身中心是否有比较受哪一个性别的人欢迎？这些人期望获得什么？他们是否对于瘦身这件事感到烦恼？\uE525ＣＴ：\uE525目前俱乐部内的男女比例约各占百分之五十，每个人都对于健身非常有兴趣，但女性仍然对于健身和ＳＰＡ服务较有兴趣，男性除了健身之外，则讲究饮食及社交机会。此外因为我们多数的女性会员多重视外在的保养，我们也特别提供专位女性设计的瑜珈、彼拉德斯及ＳＰＡ中心，每年的ＳＰＡ营业额可达１千五百万美金。对于男性会员则特别设计了餐饮区。此外，由于许多男性喜爱肌力训练，我们也计划持续地增加更多器材及设备。当然，会员们也同样乐于追求减重及更具吸引力的外表，针对这部分，我们藉由提供不同的健身课程和美容服务还帮助他们达成目标，我们同时也计划将提供更多专业的服务，例如减重、抗老化及美容医学等服务。\uE525ＣＢＩ：\uE525国际媒体总是爱将大陆及台湾赋予一些政治的紧张关系，而您却成功地将事业版图扩展至大陆，是否曾有过艰难的过程？\uE525ＣＴ：\uE525没有！将事业版图拓展至大陆发展已经是一个未来的趋势也是我事业经营的明确目标，亚力山大已经成功经营２３年并成为台湾健身产业的领导品牌，对我而言，将市场扩展至大陆是一个很自然的过程。２０００年，当我在计划成立亚爵会馆时，我在一个偶然的商业旅途中接触到上海新天地的案子，它是一个非常大且能够融合新旧及东西文化的组合发展。它结合了酒吧、餐厅、娱乐场所、购物中心及艺术中心，且成为主要的观光及繁华夜生活之地。当我看到的时候，就立刻感受到它的激励，我觉得是亚力山大进军大陆市场的时候了！\uE525ＣＢＩ：\uE525目前有为数不少的英国及美国俱乐部也开始以新颖的设备进军台湾及大陆，您如何看待这样的竞争？\uE525ＣＴ：\uE525强烈的企图心！以上海新天地为例，它马上发展成一个全方位的地区，一些新公司及新产业都持续的进驻，我知道我要在此地成立一个俱乐部，同时我也体认到如果我只是付出一点努力，反而会为竞争对手带来很大的收益，因此我决定要做就做最好的，不论是在地点、大小、设备及服务都要让竞争对手远远落后。我共投资了约五百万美金去创造上海亚力山大会馆，这也是我做过最大的投资，但现在我已经在上海拥有四千位ＶＩＰ会员。另外我也将在北京开设两家俱乐部并投资三百五十至四百万美金在君ＳＰＡ的案子上。\uE525ＣＢＩ：\uE525许多人都认为２００８年的北京奥运将带动一波健身热潮，您认同这样的看法吗？\uE525ＣＴ：\uE525我个人的观察显示，这些市民对这议题有高度的兴趣，并崇尚时尚、社经地位以及品牌迷思。面对人们强烈的需求及经济成长快速，他们积极追求成功及目标的速度是我们难以想象的，这也是为什么上个月我们在北京已经开设了另一家亚力山大会馆，接下来的三年，我相信在上海及北京的据点及经营将带给我所有在大陆市场所需要知道的Ｋｎｏｗ－ｈｏｗ，我们将努力倾听这些人的声音并满足他们的需求。想经营一个俱乐部，您必须要懂得跟随着市场的心声起舞。\uE525亚力山大企业集团简介\uE525\uE525据点：涵括台湾、大陆的上海、北京共３３个据点\uE525\uE525员工数：１，９００人\uE525\uE525会员数：２４万人\uE525\uE525俱乐部平均面积：３０，０００－１００，０００平方公尺\uE525\uE525设施：健身房、团体教室、飞轮教室、游泳池、水疗、桑拿、蒸气室、ＳＰＡ、体\uE525\uE525重管理咨询、儿童游戏室、餐饮吧\uE525\uE525课程：每周提供１，６００堂课，包含瑜珈、放客有氧、拉丁有氧、彼拉德斯、高低冲\uE525\uE525击有氧、Ｂｏｄｙ\uE525Ｂａｌａｎｃｅ、Ｂｏｄｙ\uE525Ｊａｍ、Ｂｏｄｙ\uE525Ｃｏｍｂａｔ、Ｓｔｅｐ、Ｂｏｄｙ\uE525Ｐｕｍｐ及气功\uE525\uE525过去五年的获利：\uE525１９９９年，美金两千三百五十万\uE525\uE525２０００年，美金三千八百二十万\uE525成长６３％\uE525２００１年，美金四千一百二十万，成长７．８％\uE525２００２年，美金五千八百\uE525八十万，成长４３％\uE525２００３年，美金六千一百八十万，成长５％\uE525非会费收益百分比：３０％\uE525会员续约率：８５％\uE525";
                expectedURL = "http://www.alexander.cn/teacher%20tang/alexander-teachertang-003.htm";
                actual = target.GetOriginalDocumentByID(docID);
                Assert.AreEqual(docID, actual.DocID);
                Assert.AreEqual(expectedURL, actual.URL);
                Assert.AreEqual(expectedContent, actual.Content);

                // As with terms, the maximum document ID is one past the end and yields null.
                docID = target.GetMaxDocumentID();
                actual = target.GetOriginalDocumentByID(docID);
                Assert.IsNull(actual);
            }
        }

        /// <summary>
        ///GetParsedDocumentByID 的测试
        ///</summary>
        [TestMethod()]
        public void GetParsedDocumentByIDTest()
        {
            using (Index target = new Index())
            {
                int docID = 0;
                // Document 0 parses into 17 sentences; the count depends on how the parser splits
                // the text.
                int expectedSentenceCount = 17;
                string expectedURL = "http://news.17173.com/zhuanti/classicmusic/";
                ParsedDocumentEntity actual = target.GetParsedDocumentByID(docID);
                Assert.AreEqual(docID, actual.DocID);
                Assert.AreEqual(expectedURL, actual.URL);
                Assert.AreEqual(expectedSentenceCount, actual.SentenceList.Length);

                docID = target.GetMaxDocumentID() - 1;
                expectedSentenceCount = 72;
                expectedURL = "http://www.alexander.cn/teacher%20tang/alexander-teachertang-003.htm";
                actual = target.GetParsedDocumentByID(docID);
                Assert.AreEqual(docID, actual.DocID);
                Assert.AreEqual(expectedURL, actual.URL);
                Assert.AreEqual(expectedSentenceCount, actual.SentenceList.Length);

                docID = target.GetMaxDocumentID();
                actual = target.GetParsedDocumentByID(docID);
                Assert.IsNull(actual);

                //解析后的文档与原始文档应一致
                int maxDocID = target.GetMaxDocumentID();
                for (int i = 0; i < maxDocID; i++)
                {
                    docID = i;
                    ParsedDocumentEntity parsed = target.GetParsedDocumentByID(docID);
                    OriginalDocumentEnity original = target.GetOriginalDocumentByID(docID);
                    Assert.AreEqual(docID, parsed.DocID);
                    Assert.AreEqual(docID, original.DocID);
                    Assert.AreEqual(parsed.URL, original.URL);
                }
            }
        }

        /// <summary>
        ///两个Index同时打开索引，关闭其中一个不影响另一个的读取
        ///</summary>
        [TestMethod()]
        public void TwoIndexesTest()
        {
            // The outer reader stays open while a second one is opened and disposed inside it.
            using (Index other = new Index())
            {
                Index first = new Index();
                first.Dispose();
                // A document read and an inverted-list read must still work after the other
                // instance is disposed, so disposing one Index must not release files or state
                // that another instance uses.
                Assert.AreEqual(0, other.GetParsedDocumentByID(0).DocID);
                Assert.AreEqual(107, other.GetInvertedListByTerm("许多").Count);
            }
        }
    }
}
