namespace QuaveNor.Toutiao {
    /// <summary>
    /// 帐户头像状态
    /// </summary>
    public enum EAvatarStatus {  
	 /// <summary>
	 /// 未设置
	 /// </summary>
        [Prilarix.Common.AttachBinderData("未设置")]
		 UNSET = 0,
		 
		 /// <summary>
		 /// 审核中
		 /// </summary>
        [Prilarix.Common.AttachBinderData("审核中")]
		 IN_AUDIT = 1,
		 
		 /// <summary>
		 /// 审核被拒
		 /// </summary>
        [Prilarix.Common.AttachBinderData("审核被拒")]
		 AUDIT_REJECT = 2,
		 
		 /// <summary>
		 /// 审核通过
		 /// </summary>
        [Prilarix.Common.AttachBinderData("审核通过")]
		 AUDIT_PASS = 3

	}
}
