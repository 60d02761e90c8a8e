/*
 * Defines the column set of the app-type creative table as a subclass of SEMSeniorTable, with
 * twenty-five columns. Each column is held in a readonly Column field and read through a get-only
 * property whose getter is marked MethodImplOptions.NoInlining, so the JIT keeps every read a real
 * method call. Because the fields are readonly they can only be assigned during construction, and
 * no property has a setter. After construction, each property returns the same Column reference on
 * every read, and no caller can replace it.
 */
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Huichuan
{
    /// <summary>
    /// 应用类创意
    /// </summary>
    public class SEMSeniorAndroidDetail : SEMSeniorTable
    {
        /// <summary>
        /// The readonly field can be assigned only in a constructor or field initializer, so Title
        /// is fixed once the object exists, and later code cannot point it at another Column.
        /// </summary>
        private readonly Column title;
        public Column Title {
        // NoInlining makes the JIT emit this getter as its own call, although it only returns the
        // field. Every getter in these tables carries the same attribute, so a new column should
        // copy it to behave the same way.
        [MethodImpl(MethodImplOptions.NoInlining)]
            get => title;    
        } // 标题

        private readonly Column showurl;
        public Column Showurl {
        [MethodImpl(MethodImplOptions.NoInlining)]
            get => showurl;    
        } // 显示Url

        private readonly Column targeturl;
        public Column Targeturl {
        [MethodImpl(MethodImplOptions.NoInlining)]
            get => targeturl;    
        } // 目标Url

        /// <summary>
        /// Pic1img through Pic6img are six separately declared image slots, and the digit in each
        /// name is the slot number. There is no collection, so the slot count is simply how many
        /// such columns this class declares.
        /// </summary>
        private readonly Column pic1img;
        public Column Pic1img {
        [MethodImpl(MethodImplOptions.NoInlining)]
            get => pic1img;    
        } // Pic_1图片

        private readonly Column pic2img;
        public Column Pic2img {
        [MethodImpl(MethodImplOptions.NoInlining)]
            get => pic2img;    
        } // Pic_2图片

        private readonly Column pic3img;
        public Column Pic3img {
        [MethodImpl(MethodImplOptions.NoInlining)]
            get => pic3img;    
        } // Pic_3图片

        private readonly Column pic4img;
        public Column Pic4img {
        [MethodImpl(MethodImplOptions.NoInlining)]
            get => pic4img;    
        } // Pic_4图片

        private readonly Column pic5img;
        public Column Pic5img {
        [MethodImpl(MethodImplOptions.NoInlining)]
            get => pic5img;    
        } // Pic_5图片

        private readonly Column pic6img;
        public Column Pic6img {
        [MethodImpl(MethodImplOptions.NoInlining)]
            get => pic6img;    
        } // Pic_6图片

        /// <summary>
        /// Appdesc and Applongdesc are the two app text columns. Unlike every other creative table
        /// here, this class has no Desctext column, so code shared across the tables cannot assume
        /// one exists.
        /// </summary>
        private readonly Column appdesc;
        public Column Appdesc {
        [MethodImpl(MethodImplOptions.NoInlining)]
            get => appdesc;    
        } // 应用简介

        /// <summary>
        /// The two tag columns are fixed fields rather than a list, so the number of tags the table
        /// can hold equals the number of declared Apptag columns.
        /// </summary>
        private readonly Column apptag1;
        public Column Apptag1 {
        [MethodImpl(MethodImplOptions.NoInlining)]
            get => apptag1;    
        } // 应用标签1

        private readonly Column apptag2;
        public Column Apptag2 {
        [MethodImpl(MethodImplOptions.NoInlining)]
            get => apptag2;    
        } // 应用标签2

        private readonly Column applongdesc;
        public Column Applongdesc {
        [MethodImpl(MethodImplOptions.NoInlining)]
            get => applongdesc;    
        } // 应用描述

        /// <summary>
        /// Appid, Channelid, Appname and Packagename are independent Column objects. Nothing in
        /// this class ties them together or checks that they agree.
        /// </summary>
        private readonly Column appid;
        public Column Appid {
        [MethodImpl(MethodImplOptions.NoInlining)]
            get => appid;    
        } // 应用ID
        
        private readonly Column channelid;
        public Column Channelid {
        [MethodImpl(MethodImplOptions.NoInlining)]
            get => channelid;    
        } // 应用渠道标识

        private readonly Column appname;
        public Column Appname {
        [MethodImpl(MethodImplOptions.NoInlining)]
            get => appname;    
        } // 应用名称
        
        private readonly Column packagename;
        public Column Packagename {
        [MethodImpl(MethodImplOptions.NoInlining)]
            get => packagename;    
        } // 应用包名

        private readonly Column apppic;
        public Column Apppic {
        [MethodImpl(MethodImplOptions.NoInlining)]
            get => apppic;    
        } // 应用图标

        /// <summary>
        /// Appdownloadurl and Appdetailurl are separate from Targeturl and Showurl above, so this
        /// table carries four URL-type columns in all.
        /// </summary>
        private readonly Column appdownloadurl;
        public Column Appdownloadurl {
        [MethodImpl(MethodImplOptions.NoInlining)]
            get => appdownloadurl;    
        } // 应用下载链接

        private readonly Column appdetailurl;
        public Column Appdetailurl {
        [MethodImpl(MethodImplOptions.NoInlining)]
            get => appdetailurl;    
        } // 应用详情地址
        
        private readonly Column appversionname;
        public Column Appversionname {
        [MethodImpl(MethodImplOptions.NoInlining)]
            get => appversionname;    
        } // 应用版本

        private readonly Column appdeveloper;
        public Column Appdeveloper {
        [MethodImpl(MethodImplOptions.NoInlining)]
            get => appdeveloper;    
        } // 应用开发者

        private readonly Column appprivacy;
        public Column Appprivacy {
        [MethodImpl(MethodImplOptions.NoInlining)]
            get => appprivacy;    
        } // 应用隐私政策

        private readonly Column apppermission;
        public Column Apppermission {
        [MethodImpl(MethodImplOptions.NoInlining)]
            get => apppermission;    
        } // 应用权限

        /// <summary>
        /// The last of the twenty-five columns. Like the others it is a single Column, and the
        /// class defines no relation logic of its own for it.
        /// </summary>
        private readonly Column materialLibRelations;
        public Column MaterialLibRelations {
        [MethodImpl(MethodImplOptions.NoInlining)]
            get => materialLibRelations;    
        } // 关联素材库
    }
}
