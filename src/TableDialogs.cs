namespace CyveTix
{
    // One grid dialog per table; the panels open them. Caption, table and the member the panels
    // call. tables and defaultItems also use TableGridForm.MoveLocation.

    public class ItemUnit : TableGridForm { public ItemUnit() : base(Properties.Resources.iu_title, "item_unit") { } }
    /// <summary>
    /// Edits table payment.
    /// </summary>
    public class itemPay : TableGridForm { public itemPay() : base(Properties.Resources.main_btn_pay, "payment") { } }
    public class itemService : TableGridForm { public itemService() : base(Properties.Resources.main_btn_service, "service_charge") { } }
    public class itemDiscount : TableGridForm { public itemDiscount() : base(Properties.Resources.main_btn_discount, "discount") { } }
    public class ticket : TableGridForm { public ticket() : base(Properties.Resources.main_btn_ticket, "ticket") { } }
    public class ticketClass : TableGridForm { public ticketClass() : base(Properties.Resources.main_btn_ticketClass, "ticket_class") { } }
    public class employee : TableGridForm
    {
        public employee() : base(Properties.Resources.main_btn_employee, "employee") { }
        /// <summary>
        /// Reloads the grid from the table.
        /// </summary>
        public void ResetFrom() { LoadTable(); }
    }
    public class employeeClass : TableGridForm { public employeeClass() : base(Properties.Resources.main_btn_empcls, "employee_class") { } }
    public class SkillerLevel : TableGridForm { public SkillerLevel() : base(Properties.Resources.main_btn_skiller_level, "skiller_level") { } }
    public class LogManage : TableGridForm { public LogManage() : base(Properties.Resources.log_title, "operation_log") { } }
    public class printDevice : TableGridForm { public printDevice() : base(Properties.Resources.main_btn_printer, "print_devices") { } }
    /// <summary>
    /// Header texts live in descriptors_headers and trailer texts in descriptors_trailers.
    /// </summary>
    public class printHead : TableGridForm { public printHead() : base(Properties.Resources.main_btn_printhead, "descriptors_headers") { } }
    public class printTrailer : TableGridForm { public printTrailer() : base(Properties.Resources.main_btn_printtail, "descriptors_trailers") { } }
    public class tables : TableGridForm { public tables() : base(Properties.Resources.main_btn_table_2, "table_info") { } }
    public class defaultItems : TableGridForm { public defaultItems() : base(Properties.Resources.main_btn_defaultItem, "order_detail_default") { } }
    public class consumeLimite : TableGridForm { public consumeLimite() : base(Properties.Resources.main_btn_limitedConsume, "consume_limit") { } }
    /// <summary>
    /// Edits table user_workstations.
    /// </summary>
    public class posManage : TableGridForm { public posManage() : base(Properties.Resources.main_btn_pos, "user_workstations") { } }
    /// <summary>
    /// Edits table major_group, the same table the item settings pick major groups from;
    /// reportFamily edits family_group.
    /// </summary>
    public class reportMain : TableGridForm { public reportMain() : base(Properties.Resources.main_btn_mainreport, "major_group") { } }
    public class reportFamily : TableGridForm { public reportFamily() : base(Properties.Resources.main_btn_familyreport, "family_group") { } }
    public class restaurant : TableGridForm { public restaurant() : base(Properties.Resources.main_btn_restaurant_2, "restaurant") { } }
    public class ShowConfig : TableGridForm { public ShowConfig() : base(Properties.Resources.showconfig_title, "show_config") { } }
    public class restaurantPeriod : TableGridForm { public restaurantPeriod() : base(Properties.Resources.main_btn_period, "restaurant_period") { } }
    public class periodClass : TableGridForm { public periodClass() : base(Properties.Resources.main_btn_periodcls, "period_class") { } }
    public class rvcCenterClass : TableGridForm { public rvcCenterClass() : base(Properties.Resources.main_btn_placecls, "rvc_center_class") { } }
    public class macros : TableGridForm
    {
        public macros() : base(Properties.Resources.main_btn_macros, "macros") { }
        /// <summary>
        /// Same reload as employee.ResetFrom, under the name the panels call.
        /// </summary>
        public void ResetParam() { LoadTable(); }
    }
    public class reasons : TableGridForm
    {
        public reasons() : base(Properties.Resources.main_btn_yygl, "reasons") { }
        /// <summary>
        /// Same reload as employee.ResetFrom, under the name the panels call.
        /// </summary>
        public void ResetParam() { LoadTable(); }
    }
    /// <summary>
    /// Edits table price_scheme.
    /// </summary>
    public class ItemPrice : TableGridForm { public ItemPrice() : base(Properties.Resources.main_btn_jgfa, "price_scheme") { } }
    public class setItemNum : TableGridForm
    {
        public setItemNum() : base(Properties.Resources.main_btn_cpgq, "item_num") { }
        /// <summary>
        /// Same reload as employee.ResetFrom, under the name the panels call.
        /// </summary>
        public void reBuidForm() { LoadTable(); }
    }
    public class courseManage : TableGridForm { public courseManage() : base(Properties.Resources.main_btn_tc, "course_group") { } }
    public class printClass : TableGridForm { public printClass() : base(Properties.Resources.main_btn_dyz, "print_class") { } }
    public class customerClass : TableGridForm { public customerClass() : base(Properties.Resources.main_btn_gkdj, "customer_class") { } }
    public class DcbManage : TableGridForm
    {
        public DcbManage() : base(Properties.Resources.main_btn_dcb, "dcb") { }
        /// <summary>
        /// Same reload as employee.ResetFrom, under the name the panels call.
        /// </summary>
        public void ResetForm() { LoadTable(); }
    }
    public class MsgSetting : TableGridForm { public MsgSetting() : base(Properties.Resources.main_btn_dxfwq, "msg_setting") { } }
    public class rvcCenter : TableGridForm { public rvcCenter() : base(Properties.Resources.main_btn_yydd, "rvc_center") { } }
    public class InventoryManage : TableGridForm { public InventoryManage() : base(Properties.Resources.main_btn_kcgl, "inventory") { } }
    public class DeliveryFeeSettings : TableGridForm { public DeliveryFeeSettings() : base(Properties.Resources.main_btn_dlvy, "delivery_fee") { } }
}
