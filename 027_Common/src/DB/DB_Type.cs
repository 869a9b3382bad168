namespace Common.DB
{
    /// <summary>
    /// The names the code gives the database it connects to. They are all the one product database:
    /// DBCPool hands out the same connection for every member.
    /// </summary>
    public enum DB_Type
    {
        DB,
        ASSET,
        CENTER,
        CLOUD_MGR,
        CL_Edition,
        Core,
        DBTYPE_MYSQL_SERVER,
        DB_MAIN,
        DB_MYSQL,
        DB_ManagerCube,
        DB_TYPE_MGMCENTER,
        DB_TYPE_SQL,
        DB_Type_Master,
        GUARDIAN,
        HD,
        HYPERENDPOINT,
        HYPERSEC_DB,
        LOCAL_MYSQL,
        MAIN,
        MASTER,
        NObj,
        NSEC_UCenter,
        NSOP_SERVER,
        PERSISTENT,
        REPORT,
        SSC_DB,
        TYPE_SERVER_SELF,
        UX,
        WISE_SMART,
        type_main
    }
}
