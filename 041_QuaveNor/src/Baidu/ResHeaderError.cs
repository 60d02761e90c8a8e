/*
 * Maps numeric interface status codes to Chinese message text, and groups some of those codes into
 * account-related and token-related sets. The class fills a long-to-string dictionary inherited
 * from AbstractHeaderError inside its Loading override, first creating that dictionary when the
 * base has none and then registering every code through ErrorsAdd. Two public static List<long>
 * fields hold the code groups, and a shared static instance gives callers one ready object. The
 * lists and the dictionary are kept apart, so a code can be grouped without having a message, and
 * can have a message without being grouped. Because the table is keyed by code, the order of the
 * calls below has no effect on which text a code maps to.
 */
using System.Collections.Generic;

namespace QuaveNor.Baidu
{
    /// <summary>
    /// 接口返回状态
    /// </summary>
    public sealed class ResHeaderError : AbstractHeaderError
    {
        /// <summary>
        /// 错误信息
        /// </summary>
        public static ResHeaderError Errors = new ResHeaderError();

        /// <summary>
        /// Account-related codes, checked by membership (for example
        /// DicUserAccountError.Contains(8102) is true). The list is filled once when the type
        /// initializes and is separate from the message table: 8100 and 81022 appear here with no
        /// ErrorsAdd entry. List.Contains scans linearly, which is cheap for ten entries.
        /// </summary>
        public static List<long> DicUserAccountError = new List<long>(new long[] { 8100, 8101, 8102, 81022, 8103, 8104, 8201, 8202, 8301, 8303 });

        /// <summary>
        /// Token-related codes, used the same way as the account list. Grouping comes only from
        /// this list and not from the message text. For example, 901461 is registered below as
        /// "token无效或过期", yet DicUserTokenError.Contains(901461) is false.
        /// </summary>
        public static List<long> DicUserTokenError = new List<long>(new long[] { 8401, 8402, 8403, 8404, 8408, 8410, 8412, 8501 });

        /// <summary>
        /// Fills the inherited errors dictionary with every known code and its message. Keys run
        /// from 0 through the four-digit 8xxx family, then 9xxx, the five-digit 901xx family, the
        /// six-digit 9011xx to 9019xx families and 9065xx.
        /// </summary>
        protected override void Loading()
        {
            // The dictionary is created only when the base has none, so any entries it already
            // holds are kept rather than replaced by a new empty dictionary.
            if (base.errors == null)
            {
                base.errors = new Dictionary<long, string>();
            }

            #region 错误信息

            // Code 0 carries the success text, so a status of 0 resolves to a normal result and
            // not to an error.
            ErrorsAdd(0, "上传成功");

            ErrorsAdd(1, "服务器内部错误");

            // The 8xx codes cover client key checks, duplicate folder names and a missing params
            // argument.
            ErrorsAdd(800, "客户秘钥验证失败");

            ErrorsAdd(801, "同一个权限下同名文件夹已经存在");

            ErrorsAdd(802, "params错误,拉取请求没有params参数");

            // The 800x codes are general request and signature failures. 8002 points to checking
            // both the AppKey and the Sign.
            ErrorsAdd(8001, "请求参数错误");

            ErrorsAdd(8002, "验签错误验证AppKey与Sign正确性");

            // Different codes can share one message (8102 and 8103 are both "子账号不存在"). Mapping
            // text back to a code is therefore ambiguous, so keep the number when deciding how to
            // react.
            ErrorsAdd(8101, "子账号唯一标识不能为空");

            ErrorsAdd(8102, "子账号不存在");

            ErrorsAdd(8103, "子账号不存在");

            ErrorsAdd(8104, "子账号类型不能为空");

            ErrorsAdd(8201, "子账号Token不能为空");

            ErrorsAdd(8202, "子账号Token不存在");
            ErrorsAdd(8301, "子账号Token错误");
            ErrorsAdd(8303, "子账号Token不存在");
            // From here the 84xx codes describe file name, MD5, size and existence checks.
            ErrorsAdd(8401, "文件名不能为空");
            ErrorsAdd(8402, "文件MD5不能为空");

            // 8414 is registered before 8403. In a keyed table this ordering has no effect: a
            // lookup of 8403 still yields "文件不存在".
            ErrorsAdd(8414, "文件夹不能为空");
            ErrorsAdd(8403, "文件不存在");
            ErrorsAdd(8404, "文件大小不对");
            ErrorsAdd(8405, "文件MD5不对");
            // Limits quoted in messages, such as the 2000 files here, are only wording. Nothing in
            // this class counts files or enforces the figure.
            ErrorsAdd(8406, "单次最多不超过2000个文件");
            ErrorsAdd(8407, "文件夹ID不存在");
            ErrorsAdd(8408, "文件不存在");
            ErrorsAdd(8409, "子账号Token不存在");
            ErrorsAdd(8410, "文件不存在");
            ErrorsAdd(8411, "文件已经存在");
            ErrorsAdd(8412, "文件不存在");
            ErrorsAdd(8501, "文件已经存在");
            // 8601, 8602, 8604, 8605 and 8606 all use the same text about instant-upload
            // permission not being certified. 8603 and 8607 differ: one says the interface is
            // paused, the other that the daily instant-upload count is exceeded.
            ErrorsAdd(8601, "申请秒传权限未认证");
            ErrorsAdd(8602, "申请秒传权限未认证");
            ErrorsAdd(8603, "秒传接口暂停开放请勿调用");
            ErrorsAdd(8604, "申请秒传权限未认证");
            ErrorsAdd(8605, "申请秒传权限未认证");
            ErrorsAdd(8606, "申请秒传权限未认证");
            ErrorsAdd(8607, "每天总秒传文件数量超过限额");
            // The 901x codes cover request exceptions, server errors, congestion, bad parameters,
            // a missing key pair and an empty account list.
            ErrorsAdd(9012, "接口请求异常");
            ErrorsAdd(9013, "服务器内部错误");
            ErrorsAdd(9014, "请求流量拥挤");
            ErrorsAdd(9015, "无效的参数");
            ErrorsAdd(9016, "查看的密钥对不存在");
            ErrorsAdd(9019, "查询的账户列表为空");
            // The five-digit 9011x and 9012x codes come before the six-digit families. Their keys
            // do not collide: 90111 and 901111 are distinct long values.
            ErrorsAdd(90111, "创建异步任务失败");
            ErrorsAdd(90112, "需要重命名的文件名已存在");
            ErrorsAdd(90113, "文件当前正在被使用");
            // The 1-second and 30-file figures are part of the returned text only and are not
            // evaluated here.
            ErrorsAdd(90114, "任务1s内，扫描不到指定数量的文件数，或者用户在指定目录下的文件总数不足30");
            ErrorsAdd(90115, "参数path1和path2对应的文件不存在");
            ErrorsAdd(90116, "无效的任务ID");
            ErrorsAdd(90117, "文件数量超过1000");
            ErrorsAdd(90118, "非视频文件，无法获取");
            ErrorsAdd(90121, "黑名单应用尝试登录");
            ErrorsAdd(90122, "黑名单应用使用了超大图片文件");
            ErrorsAdd(90123, "访问异常应用，返回异常提示文字");
            ErrorsAdd(90124, "关联居云版");
            ErrorsAdd(90125, "关联居云版");
            ErrorsAdd(90126, "关联居云版");
            ErrorsAdd(90127, "关联居云版");
            // The six-digit codes are grouped by prefix into blocks such as 90112x for upload
            // parameters, 90113x and 90115x for file state, and 90116x and 90117x for
            // target-folder limits.
            ErrorsAdd(901111, "任务已经被取消");
            ErrorsAdd(901121, "文件不存在");
            ErrorsAdd(901122, "文件夹列表不能为空");
            ErrorsAdd(901123, "文件md5不能为空");
            ErrorsAdd(901124, "文件大小不能为空");
            ErrorsAdd(901125, "上传类型不能为空");
            ErrorsAdd(901126, "文件sliceMd5非法");
            ErrorsAdd(901127, "预提醒文件路径不合法");
            ErrorsAdd(901128, "关联居云版");
            ErrorsAdd(901131, "文件上传类型不合法");
            ErrorsAdd(901132, "文件不存在");
            ErrorsAdd(901133, "文件正在上传未完成");
            ErrorsAdd(901134, "文件预校验未通过");
            ErrorsAdd(901135, "文件正在被共享");
            ErrorsAdd(901141, "文件路径非法");
            ErrorsAdd(901142, "文件元素个数不合法");
            ErrorsAdd(901151, "文件不存在");
            ErrorsAdd(901152, "文件名称不合法");
            ErrorsAdd(901153, "文件正在上传未完成");
            ErrorsAdd(901154, "文件预校验未通过");
            ErrorsAdd(901155, "文件正在被共享");
            ErrorsAdd(901161, "文件被matter隔离");
            ErrorsAdd(901162, "文件路径非法");
            ErrorsAdd(901163, "文件名称不合法");
            ErrorsAdd(901164, "文件正在被创建");
            ErrorsAdd(901165, "文件正在被上传");
            ErrorsAdd(901166, "文件提连失败");
            ErrorsAdd(901167, "超过共享文件夹下文件数限制");
            ErrorsAdd(901168, "超过共享文件夹层数限制");
            ErrorsAdd(901169, "超过共盘用户个人文件数限制");
            ErrorsAdd(901170, "超过共盘用户企业文件数限制");
            ErrorsAdd(901171, "目标文件夹为回收站文件夹");
            ErrorsAdd(901172, "目标文件夹为同步盘文件夹");
            ErrorsAdd(901173, "目标文件夹为企业空间");
            ErrorsAdd(901174, "目标文件夹为个人空间");
            ErrorsAdd(901175, "目标文件夹为备份空间");
            ErrorsAdd(901201, "文件名被matter隔离");
            ErrorsAdd(901202, "文件用户多终端操作不允许");
            ErrorsAdd(901203, "更新文件名操作和用户冲突");
            ErrorsAdd(901204, "文件名和已有文件冲突");
            ErrorsAdd(901205, "文件填写姓名非法(一般是/跟着)");
            ErrorsAdd(901211, "文件不存在");
            ErrorsAdd(901212, "文件正在上传未完成");
            ErrorsAdd(901213, "文件预校验未通过");
            ErrorsAdd(901221, "文件正在被共享");
            ErrorsAdd(901231, "文件被matter隔离");
            ErrorsAdd(901232, "文件路径非法");
            ErrorsAdd(901233, "文件名称不合法");
            ErrorsAdd(901234, "文件正在被共享");
            ErrorsAdd(901235, "新, 老路径正在被共享");
            ErrorsAdd(901241, "文件不存在");
            // 901242 and 901251 mention nlink counts of 1 and greater than 1. Both are message
            // text and involve no link counting here.
            ErrorsAdd(901242, "文件夹逻辑nlink数为1");
            ErrorsAdd(901243, "文件路径非法");
            ErrorsAdd(901250, "文件不存在");
            ErrorsAdd(901251, "文件逻辑nlink数大于1");
            ErrorsAdd(901252, "文件显示名称不合法");
            ErrorsAdd(901253, "文件被matter隔离");
            ErrorsAdd(901254, "文件预校验未过");
            ErrorsAdd(901255, "文件正在被共享");
            ErrorsAdd(901256, "文件正在上传未完成");
            ErrorsAdd(901257, "文件不存在");
            ErrorsAdd(901258, "文件删除回收站失败");
            ErrorsAdd(901259, "新，老路径正则被共享");
            ErrorsAdd(901260, "文件路径非法");
            ErrorsAdd(901261, "文件夹已存在");
            ErrorsAdd(901262, "用户限制");
            ErrorsAdd(901265, "库配额超过限制");
            ErrorsAdd(901271, "文件不存在");
            ErrorsAdd(901272, "文件状态不合法");
            ErrorsAdd(901273, "文件版本不合法");
            ErrorsAdd(901274, "文件路径不合法");
            ErrorsAdd(901275, "库使用配额超过");
            ErrorsAdd(901281, "文件路径非法");
            ErrorsAdd(901291, "新，老路径正在被共享");
            ErrorsAdd(901292, "二者必须在同一个用户下");
            ErrorsAdd(901294, "不能copy共享文件夹");
            ErrorsAdd(901295, "文件数目大于2000");

            // Messages in the 9013xx and 9014xx blocks include isolation, download domain, privacy
            // restriction and file-status failures. Seven codes, 901441 through 901449 minus two,
            // share "文件状态不正常".
            ErrorsAdd(901301, "文件命中matter被隔离");

            ErrorsAdd(901401, "文件命中matter隔离");
            ErrorsAdd(901411, "文件解析失败");
            ErrorsAdd(901412, "文件下载域名不合法");
            ErrorsAdd(901413, "参数长度超过限制");
            ErrorsAdd(901414, "该文件可能涉及隐私内容不支持下载");
            ErrorsAdd(901421, "文件不存在");
            ErrorsAdd(901422, "入参sign1 params或者 ctime 为空");
            ErrorsAdd(901425, "文件属于隐藏文件");
            // This entry is the only one in this block whose message is English rather than
            // Chinese. A caller matching on text must allow for both.
            ErrorsAdd(901431, "appName is error");
            ErrorsAdd(901440, "access token，用户无权限访问文件");
            ErrorsAdd(901441, "文件状态不正常");
            ErrorsAdd(901442, "文件状态不正常");
            ErrorsAdd(901443, "文件状态不正常");
            ErrorsAdd(901444, "文件状态不正常");
            ErrorsAdd(901447, "文件状态不正常");
            ErrorsAdd(901448, "文件状态不正常");
            ErrorsAdd(901449, "文件状态不正常");
            ErrorsAdd(901450, "文件不存在");
            ErrorsAdd(901451, "文件大小不合法");
            ErrorsAdd(901452, "文件md5值不合法");
            ErrorsAdd(901455, "下载分享链接错误");
            // The token-expiry text sits in the message table only. See the token list above for
            // how token codes are grouped.
            ErrorsAdd(901461, "token无效或过期");

            ErrorsAdd(901471, "redis 出错");
            ErrorsAdd(901601, "文件不存在");
            ErrorsAdd(901611, "文件名中包含特殊符号");
            ErrorsAdd(901612, "文件名中含有预留关键词");
            ErrorsAdd(901613, "文件名中包含不服合法字符");
            ErrorsAdd(901614, "文件名称未填写");
            ErrorsAdd(901631, "参数不合法");
            ErrorsAdd(901632, "路径太深");
            ErrorsAdd(901633, "文件正在上传");
            ErrorsAdd(901634, "目标路径已存在");
            ErrorsAdd(901635, "目标文件夹不属于协作者");
            ErrorsAdd(901636, "不能移动进入共享空间");
            ErrorsAdd(901637, "设备列表不属于该用户");
            ErrorsAdd(901638, "非同一帐号下设备不能移动文件");
            ErrorsAdd(901639, "备份文件不能在这些文件夹下移动");
            ErrorsAdd(901640, "备份文件不能在这些文件夹下移动");
            ErrorsAdd(901641, "备份文件不能被移动");
            ErrorsAdd(901650, "文件不存在");
            ErrorsAdd(901651, "createfile 状态错误");
            ErrorsAdd(901652, "versionfilestat为空");
            ErrorsAdd(901662, "子事件版本需要重置");
            ErrorsAdd(901663, "子事件snapshot获取失败");
            ErrorsAdd(901664, "子事件forceGetElement io失败");
            ErrorsAdd(901665, "子事件forceGetElement 其他错误");
            ErrorsAdd(901666, "snapshot或者forcegetElement超时");
            ErrorsAdd(901667, "执行staratEvent发生异常");
            ErrorsAdd(901671, "只有企业账户可以锁定文件");
            ErrorsAdd(901681, "文件锁定数量达到最大值");
            ErrorsAdd(901691, "文件不是有效的二进制文件");

            // 901668 is placed after 901691, out of numeric order. The position is harmless
            // because entries are found by key.
            ErrorsAdd(901668, "增量时需要重置版本");

            ErrorsAdd(901801, "文件不存在");
            ErrorsAdd(901811, "文件已被删除");
            ErrorsAdd(901812, "文件名中包含特殊字符");
            ErrorsAdd(901813, "文件名中含有预留关键词");
            ErrorsAdd(901814, "文件名中包含非法字符");
            ErrorsAdd(901821, "config中分片设置异常");
            ErrorsAdd(901822, "文件大小大于配置限制");
            ErrorsAdd(901823, "文件类型不一致");
            ErrorsAdd(901824, "文件名称未填写");
            ErrorsAdd(901831, "createfile 状态错误");
            ErrorsAdd(901832, "createfile未获取到分片地址");
            // Several 9018xx texts appear twice under different codes (for example 901833 and
            // 901851). The code, not the text, tells which stage failed.
            ErrorsAdd(901833, "在CheckVersion和GetKey阶段之间版本已被突破");
            ErrorsAdd(901834, "一个块锁重试次数过多");
            ErrorsAdd(901835, "序列化数据的字符串大于config的配置");
            ErrorsAdd(901836, "数据库操作失败");
            ErrorsAdd(901837, "生成suid路径失败");
            ErrorsAdd(901838, "存入suid数据库失败");
            ErrorsAdd(901839, "获取当前高度失败");
            ErrorsAdd(901841, "版本号已经存在");
            ErrorsAdd(901842, "设置的suid地址被占用");
            ErrorsAdd(901843, "不能再移动进入共享空间");
            ErrorsAdd(901844, "该设备不属于用户");
            ErrorsAdd(901845, "非同一账号下不能移动设备");
            ErrorsAdd(901846, "备份文件不能移动到这些文件夹下");
            ErrorsAdd(901847, "备份文件不能被移动");
            ErrorsAdd(901848, "文件信息扩展字段超过限制不能超过10k");
            ErrorsAdd(901849, "设备名称含有非法字符");
            ErrorsAdd(901851, "在CheckVersion和GetKey阶段之间版本已被突破");
            ErrorsAdd(901852, "一个块锁重试次数过多");
            ErrorsAdd(901853, "序列化数据的字符串大于config的配置");
            ErrorsAdd(901854, "数据库操作失败");
            ErrorsAdd(901855, "生成suid路径失败");
            ErrorsAdd(901856, "存入suid数据库失败");
            ErrorsAdd(901857, "获取最新版本id 失败");
            ErrorsAdd(901861, "块元素不存在");
            ErrorsAdd(901863, "数据库版本和kv中版本对不上");
            ErrorsAdd(901864, "块的数量和高度对不上");
            ErrorsAdd(901865, "requestvers顺序不连续");
            ErrorsAdd(901866, "对应的块的版本不存在");
            ErrorsAdd(901867, "对应块的序列不存在");
            ErrorsAdd(901871, "块的数量超过了文件取一段和起的上限");
            ErrorsAdd(901872, "块元数据的大小超过了文件取一段和起的上限");
            ErrorsAdd(901873, "返回的块元素列表大小超过上限");
            ErrorsAdd(901874, "request块版本低于data衍生出的最早的块版本");
            ErrorsAdd(901875, "request块版本高于data衍生出的最晚的块版本");
            ErrorsAdd(901876, "本来使用的是空文件，需要更改为非空文件");
            ErrorsAdd(901879, "(空文件基础上)获取当前高度失败");
            ErrorsAdd(901881, "存入数据库失败");
            ErrorsAdd(901882, "获取当前高度失败");
            ErrorsAdd(901883, "生成分片地址失败");
            ErrorsAdd(901884, "向数据库中添加该分片失败");
            ErrorsAdd(901886, "数据库操作失败");
            ErrorsAdd(901887, "uploadkey iscommit");
            ErrorsAdd(901888, "指定分片的视图建立失败");
            ErrorsAdd(901891, "请求移动分片的视图不存在");
            ErrorsAdd(901892, "共享空间文件不能进入同步文件夹");
            ErrorsAdd(901893, "移动分片失败");
            ErrorsAdd(901894, "指定分片的视图获取失败");
            ErrorsAdd(901895, "源目同盘");
            // 901868 sits at the end of the 9018xx block with the same text as 901668. The two are
            // separate keys with identical messages.
            ErrorsAdd(901868, "增量时需要重置版本");

            // The 9019xx codes cover shared-folder creation, sub-account permissions, quota, view
            // handling and share-transfer steps.
            ErrorsAdd(901910, "请求创建共享文件夹失败");
            ErrorsAdd(901911, "创建文件请求参数不符合规范");
            ErrorsAdd(901912, "创建文件中光标位置出错");
            ErrorsAdd(901913, "创建文件过程中筹划进度出错");
            ErrorsAdd(901914, "获取空间配额失败");
            ErrorsAdd(901915, "清理旧视图操作失败");
            ErrorsAdd(901916, "文件共享已过期");
            ErrorsAdd(901917, "同一请求对应的文件正在创建中");
            ErrorsAdd(901920, "请求权限添加子账户失败");
            ErrorsAdd(901921, "获取子账户失败");
            ErrorsAdd(901922, "修改共享权限（添加）失败");
            ErrorsAdd(901923, "共享文件夹移动中");
            ErrorsAdd(901924, "覆盖旧的子账户信息(删除)失败");
            ErrorsAdd(901925, "请求将owner用户设为子账户");
            ErrorsAdd(901930, "参数初始化错误");
            ErrorsAdd(901931, "请求删除文件中检查是否可上传涉密文件出错");
            ErrorsAdd(901932, "未授权的操作");
            ErrorsAdd(901933, "文件不在协作空间内");
            ErrorsAdd(901934, "切换到另外一个协作空间失败");
            ErrorsAdd(901935, "增加子账户信息失败");
            ErrorsAdd(901936, "请求的视图正在请求移动中(回收站)");
            ErrorsAdd(901937, "Redis响应等待超时");
            ErrorsAdd(901940, "密钥对数量已达到上限无法添加子账户");
            // 901950 is itself a message saying the status-code dictionary had no matching code.
            // It is a registered entry like any other.
            ErrorsAdd(901950, "状态码字典未获取到相应错误码");
            ErrorsAdd(901951, "创建先验证容量上限配额是否充足，如果提示空间不够则账户空间被禁用");
            ErrorsAdd(901952, "创建文件夹过程中出错");
            ErrorsAdd(901953, "创建文件（夹）过程中的文件名不符合规范");
            ErrorsAdd(901954, "创建文件（夹）过程中文件锁定失败");
            ErrorsAdd(901955, "创建文件（夹）失败");
            ErrorsAdd(901956, "版本高度变更失败，需要重试");
            ErrorsAdd(901957, "文件查询失败");
            ErrorsAdd(901958, "kv存储失败");
            ErrorsAdd(901960, "共享转存失败");
            ErrorsAdd(901961, "获取视图失败");
            ErrorsAdd(901962, "权限检查：检查来源子账户权限及目标子账户权限");
            ErrorsAdd(901963, "根据文件（夹）层次信息对文件进行复制");
            ErrorsAdd(901964, "权限检查：源文件是否开启远程相互传送文件，目标目录是否涉密等");
            ErrorsAdd(901965, "权限检查：源子账户是否开启成功传送文件，目标目录是否涉密等");
            ErrorsAdd(901966, "权限检查：根据源文件确认是否可进行共享转存（检索是否在共享空间中，检索是否为密钥对文件夹）");
            ErrorsAdd(901967, "匹配视图失败");
            ErrorsAdd(901968, "创建共享文件（夹）失败");
            ErrorsAdd(901970, "共享转存中，创建文件、状态码置位后的转存后操作失败");
            ErrorsAdd(901971, "共享转存中，在KV-db中建立文件映射实体失败");
            ErrorsAdd(901972, "共享转存中，KV-db建立文件映射后的事务提交失败，将建立的文件映射后的对象重设为空");
            ErrorsAdd(901973, "共享转存中，创建共享文件成功后，状态码置0，无必要的返回字段，建立共享文件夹以及文件与共享文件夹父文件的联系，建立redis任务，递归建立对象映射，并判断文件对象类型，构建地址");
            ErrorsAdd(901974, "共享转存中，在统计库中，将物理ID列表转换成文件参数对象列表，且判断获取文件参数对象是否成功");
            // From 901980 to 901995, most messages hold two alternatives separated by "/". One
            // code can therefore report either of two failures, and a caller showing the text will
            // display both halves.
            ErrorsAdd(901980, "获取文件信息失败/保存文件信息失败");
            ErrorsAdd(901981, "文件不存在/文件元素非法");
            ErrorsAdd(901982, "获取dlink参数失败/检验序列号时序列化记录数据为空");
            ErrorsAdd(901983, "单一维度创建文件并且获取分片上传唯一标识失败/批量创建文件并且获取分片上传唯一标识");
            ErrorsAdd(901984, "creatFile中，获取视图数据失败/批量检验文件信息时中，获取文件元素数据失败");
            ErrorsAdd(901985, "上传流程中，上传检验时获取状态-version锁定失败/上传流程中，上传检验时获取文件状态-version锁定失败");
            ErrorsAdd(901986, "上传流程中，上传检验时版本校验失败/上传流程中，上传检验时检验版本失败");
            ErrorsAdd(901987, "上传流程中，上传检验时密钥版本获取失败/上传流程中，上传检验时三元组重试次数达到上限");
            ErrorsAdd(901988, "上传流程中，上传检验时密钥校验获取失败/上传流程中，上传检验时密钥版本校验失败");
            ErrorsAdd(901989, "批量检验时，用户参数对象/获取文件元素对象和文件元素");
            ErrorsAdd(901990, "批量检验，保存文件状态对象失败/检验seqno时保存seqno失败，数据已上通知机制时保存seqno失败");
            ErrorsAdd(901991, "批量检验，root节点未甚至转换编码失败/批量检验，密钥版本转换失败");
            ErrorsAdd(901992, "序列化记录数据失败/解析文件填写姓名失败");
            ErrorsAdd(901993, "密钥ID为空/文件转存-通过文件码获取文件元素参数对象失败");
            // This is the longest message in the table. A UI that shows these strings should not
            // assume short text.
            ErrorsAdd(901994, "检测文件是否有检验权限（文件在共享空间且在同一租户下的共享目录）用户是否有权限操作共享协作中的文件（个人密钥）/文件是否涉密检测，以及获取密钥ID检查密钥是否一致，判断是否属于权限用户");
            ErrorsAdd(901995, "创建超时/校验逻辑块位置错误");
            ErrorsAdd(901996, "文件不存在");
            // The 9015xx block is registered after the 9019xx block. It covers physical-id
            // mapping, version writes, queuing and event timeouts.
            ErrorsAdd(901501, "创建物理id映射关系失败");
            ErrorsAdd(901502, "版本赋值-校验版本次数达到上限");
            ErrorsAdd(901503, "写版本失败");
            ErrorsAdd(901504, "获取版本失败");
            ErrorsAdd(901505, "排队相关失败");
            ErrorsAdd(901506, "获取浏览器事件失败，无事件缺少子事件");
            ErrorsAdd(901507, "事件超时");
            ErrorsAdd(901508, "事件版本冲突达到上限，后续子事件重试事件");
            ErrorsAdd(901509, "文件不存在");
            ErrorsAdd(901510, "文件路径错误");
            ErrorsAdd(901511, "种子版本为空");
            // The 9017xx codes describe sub-event, Redis, view-queue, rename and hidden-attribute
            // failures. 901714, 901719 and 901730 all read "视图入队失败".
            ErrorsAdd(901701, "子事件参数非法");
            ErrorsAdd(901702, "更新文件操作锁失败");
            ErrorsAdd(901703, "子事件id不存在");
            ErrorsAdd(901704, "redis写入失败（数据库操作）");
            ErrorsAdd(901705, "存储描述信息失败");
            ErrorsAdd(901710, "临时移动至回收站/主事件失败");
            ErrorsAdd(901711, "redis写入失败（数据库操作）");
            ErrorsAdd(901712, "子事件失败");
            ErrorsAdd(901713, "转存失败");
            ErrorsAdd(901714, "视图入队失败");
            ErrorsAdd(901715, "截取id失败");
            ErrorsAdd(901716, "加载公共视图失败");
            ErrorsAdd(901717, "获取共享相关信息失败");
            ErrorsAdd(901718, "显示名重名校验失败");
            ErrorsAdd(901719, "视图入队失败");
            ErrorsAdd(901720, "文件显示名重名失败");
            ErrorsAdd(901721, "找到空的显示名");
            ErrorsAdd(901722, "存储版本失败");
            ErrorsAdd(901723, "写kv失败");
            ErrorsAdd(901724, "从回收站恢复文件时存储描述信息失败");
            ErrorsAdd(901725, "找不到视图对象");
            ErrorsAdd(901726, "文件显示名重名（改名）失败");
            ErrorsAdd(901727, "重命名设置文件名");
            ErrorsAdd(901728, "初始化主事件目的");
            ErrorsAdd(901729, "更新重命名摘要失败");
            ErrorsAdd(901730, "视图入队失败");
            ErrorsAdd(901741, "更新文件隐藏属性被matter隔离");
            ErrorsAdd(901742, "更新文件隐藏属性状态置位");
            ErrorsAdd(901743, "更新文件隐藏属性DoneStatusCode置位");
            // The 9065xx codes describe application-level rejections. 906501 and 906504 are both
            // congestion cases, and only 906501's text says to retry later.
            ErrorsAdd(906500, "应用参数错误用于指示应用非法请求");
            ErrorsAdd(906501, "接入流拥塞，限流未获得配额，后须重试");
            ErrorsAdd(906502, "应用权力不足");
            ErrorsAdd(906503, "无效应用");
            ErrorsAdd(906504, "接入流拥塞，未获限流锁");
            // 8502 belongs to the 85xx family but is registered last. Its position does not change
            // its key.
            ErrorsAdd(8502, "创建文件夹数量超过上限");

            #endregion 错误信息
        }

        #region 构造函数

        /// <summary>
        /// The constructor only chains to the base constructor, and the static Errors field is
        /// created through it. Any setup beyond that, including when Loading runs, comes from
        /// AbstractHeaderError.
        /// </summary>
        public ResHeaderError()
            : base()
        {
        }

        #endregion 构造函数
    }
}
