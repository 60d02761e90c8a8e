namespace QuaveNor.Toutiao {
    /// <summary>
    /// 审核状态
    /// </summary>
    public enum EAuditStatus {  
	 /// <summary>
	 /// 未知中间态
	 /// </summary>
        [Prilarix.Common.AttachBinderData("未知中间态")]
		 AUDIT_UNKNOWN = 0,
		 
		 /// <summary>
		 /// 审核通过
		 /// </summary>
        [Prilarix.Common.AttachBinderData("审核通过")]
		 AUDIT_ACCEPTED = 1,
		 
		 /// <summary>
		 /// 审核拒绝
		 /// </summary>
        [Prilarix.Common.AttachBinderData("审核拒绝")]
		 AUDIT_REJECTED = 2,
		 
		 /// <summary>
		 /// 审核封禁
		 /// </summary>
        [Prilarix.Common.AttachBinderData("审核封禁")]
		 BANNED = 3,
		 
		 /// <summary>
		 /// 审核中
		 /// </summary>
        [Prilarix.Common.AttachBinderData("审核中")]
		 AUDITING = 4,
		 
		 /// <summary>
		 /// 待审核
		 /// </summary>
        [Prilarix.Common.AttachBinderData("待审核")]
		 AWAIT_AUDIT = 5

	}
}
