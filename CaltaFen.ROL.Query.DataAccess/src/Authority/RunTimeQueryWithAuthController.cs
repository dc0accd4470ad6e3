/*
 * Wraps another IRunTimeQueryController and applies the current user's permissions to query
 * modals, modal groups, calibers and caliber groups. Permissions are checked through
 * QueryDataAuthority with the context passed in. Read methods fetch from the inner controller,
 * then drop unreadable items or return null. Update and delete throw a plain Exception when
 * permission is missing. Inserts by a non-admin user force a control string for that user on the
 * new resource, and deletes remove it. Groups are keyed by the bitwise complement of their ID, so
 * 5 becomes -6. Blocks, services, titles, drags, levels, select items, caliber items, copy and
 * exchange calls pass straight through without checks.
 */
using System;
using System.Collections.Generic;
using CaltaFen.ROL.Definitions;
using CaltaFen.ROL.Query.Caliber;
using CaltaFen.Nep;

namespace CaltaFen.ROL.Query.DataAccess.Authority
{
    public class RunTimeQueryWithAuthController:IRunTimeQueryController
    {
        /// <summary>
        /// User context; every permission check and every control-string call reads the current
        /// user ID from it through GetRolContext.
        /// </summary>
        private IContext _context;

        /// <summary>
        /// Inner controller that does the storage work; it is fetched once in the constructor and
        /// used by every member.
        /// </summary>
        private IRunTimeQueryController controller;

        public RunTimeQueryWithAuthController(IContext context)
        {
            _context = context;
            // The inner controller comes from the factory, not from the caller, so only the
            // context is injected.
            controller = QueryDefinitionsManagerFactory.NewInstance().GetRuntimeQueryController();
        }

        #region IRunTimeQueryController 成员

        /// <summary>
        /// Inserts first. Then, for any user other than the admin, it grants that user a control
        /// string on the new modal, in the category chosen by the modal's FunType. The value
        /// returned is the inner controller's result.
        /// </summary>
        public int InsertQueryModalDefine(QueryModalDefine modalDefine)
        {
            int id = controller.InsertQueryModalDefine(modalDefine);
            if (CaltaFen.Nep.Context.GetRolContext(_context).UserID != com.miletra.authority.Integration.Default.ActorManager.AdminID)
            {
                // A FunType with no matching category gives null, and then no control string is
                // written.
                com.miletra.authority.resources.ResourceCategory category = com.miletra.authority.Integration.Default.getResourceCategory(QueryModalResourceCategory.GetModalCategoryCode(modalDefine.FunType));
                if (category != null)
                {
                    // One packed character per operation; the loop below repeats it so the string
                    // has one entry for each operation in the category.
                    char all = com.miletra.authority.control.ControlDataPacking.getPackedData(true, false, true, false);

                    string s = string.Empty;
                    // Counts down from OperationSet.Size to 1. A size of 3 yields three copies of
                    // the character; a size of 0 yields an empty string, which is still forced.
                    for (int i = category.OperationSet.Size; i > 0; i--)
                    {
                        s += all.ToString();
                    }
                    // Modals are keyed by their plain ID, unlike groups, which use the
                    // complemented ID.
                    category.ControlStringManager.forceControlString(CaltaFen.Nep.Context.GetRolContext(_context).UserID, modalDefine.ID, s);
                     
                }
            }
            return id;
        }

        /// <summary>
        /// Only write permission is checked. Without it nothing is stored and an Exception is
        /// thrown.
        /// </summary>
        public void UpdateQueryModalDefine(QueryModalDefine modalDefine)
        {
            if (ModalCanModify(modalDefine.ID, modalDefine.FunType))
            {
                controller.UpdateQueryModalDefine(modalDefine);

            }
            else
            {
                // Update and delete, for modals, groups, calibers and caliber groups, all throw
                // this same plain Exception with this message.
                throw new Exception("没有权限");
            }
        }

        /// <summary>
        /// Loads the modal first because its FunType is needed both for the delete check and for
        /// picking the category afterwards. A missing modal throws the same Exception as a denied
        /// one.
        /// </summary>
        public void DeleteQeuryModalDefine(int modalId)
        {
            QueryModalDefine qm = controller.FindQueryModalById(modalId);
            if (qm != null&&ModalCanDelete(modalId,qm.FunType))
            {
                controller.DeleteQeuryModalDefine(modalId);

                // Runs after the delete, so the control string is removed only once the inner
                // delete returned without throwing.
                com.miletra.authority.resources.ResourceCategory category = com.miletra.authority.Integration.Default.getResourceCategory(QueryModalResourceCategory.GetModalCategoryCode(qm.FunType));
                if (category != null)
                {
                    category.ControlStringManager.removeControlString(1,
                        CaltaFen.Nep.Context.GetRolContext(_context).UserID, modalId);
                }
            }
            else
            {
                throw new Exception("没有权限");
            }
        }

        /// <summary>
        /// Returns null both when the modal does not exist and when the user cannot read it, so
        /// callers cannot tell the two apart.
        /// </summary>
        public QueryModalDefine FindQueryModalById(int modalId)
        {
            QueryModalDefine qm = controller.FindQueryModalById(modalId);
            if (qm != null && ModalCanRead(modalId, qm.FunType))
            {
                return controller.FindQueryModalById(modalId);
            }
            return null;
        }

        /// <summary>
        /// Copy passes through with no permission check, and no control string is written for the
        /// new modal.
        /// </summary>
        public int QueryModalDefineCopyTo(QueryModalDefine modalDefine, int newpid, string newtitle)
        {
            return controller.QueryModalDefineCopyTo(modalDefine, newpid, newtitle);
        }

        /// <summary>
        /// 获取所有的查询定义
        /// </summary>
        /// <returns></returns>
        public List<QueryModalDefine> GetAllQueryModalDefines(int funType)
        {
            // Each check uses the modal's own FunType rather than the funType argument.
            List<QueryModalDefine> allmodals = controller.GetAllQueryModalDefines(funType);
            List<QueryModalDefine> readmodals = new List<QueryModalDefine>();
            foreach (QueryModalDefine qm in allmodals)
            {
                if (ModalCanRead(qm.ID, qm.FunType))
                {
                    readmodals.Add(qm);
                }
            }
            return readmodals;
        }

        /// <summary>
        /// Returns the readable modals directly in the group, followed by readable modals found
        /// beneath its unreadable child groups.
        /// </summary>
        public List<QueryModalDefine> GetQueryModalByGroupID(int querygroupID, int funType)
        {
            List<QueryModalDefine> modals = controller.GetQueryModalByGroupID(querygroupID, funType);
            List<QueryModalDefine> havaAuthorityModals = new List<QueryModalDefine>();
            foreach (QueryModalDefine modal in modals)
            {
                if (ModalCanRead(modal.ID, modal.FunType))
                {
                    havaAuthorityModals.Add(modal);
                }
            }
            //递归所有的子查询组
            havaAuthorityModals.AddRange(GetModalCanReadChildModalDefine(querygroupID, funType));
            return havaAuthorityModals;
        }


        /// <summary>
        /// 递归获得所有可读的儿子查询
        /// </summary>
        /// <param name="querygroupID"></param>
        /// <returns></returns>
        private List<QueryModalDefine> GetModalCanReadChildModalDefine(int querygroupID, int funType)
        {
            // Descends only into child groups the user cannot read: their readable modals are
            // lifted up to this level and the search continues below them. Readable child groups
            // are skipped, since GetChildQueryModalGroups lists them as groups in their own right.
            // For root, then A (unreadable), then B (readable) inside A, the modals in A are
            // collected but those in B are not.
            List<QueryModalGroup> groups = controller.GetChildQueryModalGroups(querygroupID, funType);
            List<QueryModalDefine> modalsCanRead = new List<QueryModalDefine>();

            foreach (QueryModalGroup group in groups)
            {
                if (!GroupCanRead(group.ID, group.FunType))
                {
                    List<QueryModalDefine> modals = controller.GetQueryModalByGroupID(group.ID, group.FunType);
                    foreach (QueryModalDefine modal in modals)
                    {
                        if (ModalCanRead(modal.ID, modal.FunType))
                        {
                            modalsCanRead.Add(modal);
                        }
                    }
                    modalsCanRead.AddRange(GetModalCanReadChildModalDefine(group.ID, group.FunType));
                }
            }
            return modalsCanRead;
        }

        /// <summary>
        /// Swaps the two modals with no check on either.
        /// </summary>
        public void ExchangeQueryModal(int queryModal1, int queryModal2)
        {
            controller.ExchangeQueryModal(queryModal1, queryModal2);
        }


        /// <summary>
        /// Permission helpers; each passes the context, the ID and the FunType to
        /// QueryDataAuthority.
        /// </summary>
        protected bool ModalCanRead(int modalid, int funType)
        {
            return QueryDataAuthority.CanReadModal(_context, modalid, funType);
        }
        protected bool ModalCanModify(int modalid, int funType)
        {
            return QueryDataAuthority.CanReadWriteModal(_context, modalid, funType);
        }
        protected bool ModalCanDelete(int modalid, int funType)
        {
            return QueryDataAuthority.CanDeleteModal(_context, modalid, funType);
        }

        #endregion

        #region IRunTimeQueryController 成员


        public int GetSeqForNextByQueryModalDefine()
        {
            return controller.GetSeqForNextByQueryModalDefine();
        }

        #endregion

        #region IRunTimeQueryController 成员


        /// <summary>
        /// Combines the readable root modals with readable modals from unreadable groups anywhere
        /// below the root, the same way GetQueryModalByGroupID does for a group.
        /// </summary>
        public List<QueryModalDefine> GetRootQueryModals(int funType)
        {
            List<QueryModalDefine> rootModal = controller.GetRootQueryModals(funType);
            List<QueryModalDefine> hasAuthorityModal = new List<QueryModalDefine>();
            foreach (QueryModalDefine modal in rootModal)
            {
                if (ModalCanRead(modal.ID, modal.FunType))
                {
                    hasAuthorityModal.Add(modal);
                }
            }
            // 0 is the parent ID used for the root level, as in QueryRootCalibers and
            // QueryRootCaliberGroups.
            hasAuthorityModal.AddRange(GetModalCanReadChildModalDefine(0, funType));
            return hasAuthorityModal;
        }

        #endregion

        #region IRunTimeQueryController 成员


        /// <summary>
        /// Same grant as InsertQueryModalDefine, but keyed by ~modalGroup.ID. Group 5 is therefore
        /// stored under -6 in the same category as modals.
        /// </summary>
        public int InsertQueryModalGroup(QueryModalGroup modalGroup)
        {
            int i= controller.InsertQueryModalGroup(modalGroup);
            if (CaltaFen.Nep.Context.GetRolContext(_context).UserID != com.miletra.authority.Integration.Default.ActorManager.AdminID)
            {
                com.miletra.authority.resources.ResourceCategory category = com.miletra.authority.Integration.Default.getResourceCategory(QueryModalResourceCategory.GetModalCategoryCode(modalGroup.FunType));
                if (category != null)
                {
                    char all = com.miletra.authority.control.ControlDataPacking.getPackedData(true, false, true, false);

                    string s = string.Empty;
                    for (int j = category.OperationSet.Size; j > 0; j--)
                    {
                        s += all.ToString();
                    }
                    category.ControlStringManager.forceControlString(CaltaFen.Nep.Context.GetRolContext(_context).UserID, ~modalGroup.ID, s);

                }
            }
            return i;
        }

        /// <summary>
        /// Only write permission is checked; a denial throws before anything is stored.
        /// </summary>
        public void UpdateQueryModalGroup(QueryModalGroup modalGroup)
        {
            if (GroupCanWrite(modalGroup.ID, modalGroup.FunType))
            {
                controller.UpdateQueryModalGroup(modalGroup);
            }
            else
            {
                throw new Exception("没有权限");
            }
        }

        /// <summary>
        /// Checks delete permission against the unfiltered group. It then reloads the group through
        /// this class's FindModalGroupById, which also requires read permission, to take its
        /// FunType before the row is deleted.
        /// </summary>
        public void DeleteQuerModalGroup(int modalGroupId)
        {
            QueryModalGroup group = controller.FindModalGroupById(modalGroupId);
            
            
            if (group != null && GroupCanDelete(modalGroupId, group.FunType))
            {
                QueryModalGroup qmgroup = FindModalGroupById(modalGroupId);
                 controller.DeleteQuerModalGroup(modalGroupId);
                com.miletra.authority.resources.ResourceCategory category = com.miletra.authority.Integration.Default.getResourceCategory(QueryModalResourceCategory.GetModalCategoryCode(qmgroup.FunType));
                if (category != null)
                {
                    // Removes the control string under the complemented ID, matching the key
                    // written at insert.
                    category.ControlStringManager.removeControlString(1,
                        CaltaFen.Nep.Context.GetRolContext(_context).UserID, ~modalGroupId);
                }
                
            }
            else
            {
                throw new Exception("没有权限");
            }
        }

        /// <summary>
        /// Returns null for a missing group and for an unreadable one alike.
        /// </summary>
        public QueryModalGroup FindModalGroupById(int modalGroupId)
        {
             QueryModalGroup group = controller.FindModalGroupById(modalGroupId);
             if (group != null && GroupCanRead(modalGroupId, group.FunType))
            {
                return group;
            }
            return null;
        }

        /// <summary>
        /// Keeps readable root groups. Each unreadable one is replaced by its readable descendants,
        /// found through GetChildQueryModalGroups with the caller's funType.
        /// </summary>
        public List<QueryModalGroup> GetRootQueryModalGroups(int funType)
        {
            List<QueryModalGroup> groups = controller.GetRootQueryModalGroups(funType);
            List<QueryModalGroup> groupsHasReadAuthority = new List<QueryModalGroup>();
            foreach (QueryModalGroup group in groups)
            {
                if (GroupCanRead(group.ID, group.FunType))
                {
                    groupsHasReadAuthority.Add(group);
                }
                else
                {
                    List<QueryModalGroup> childs = GetChildQueryModalGroups(group.ID,funType);
                    groupsHasReadAuthority.AddRange(childs);
                }
            }
            return groupsHasReadAuthority;
        }

        /// <summary>
        /// Recursive: each unreadable group is replaced by the readable groups below it, so hidden
        /// levels are flattened away. With A readable, and B unreadable holding C readable, the
        /// result is A and C.
        /// </summary>
        public List<QueryModalGroup> GetChildQueryModalGroups(int modalGroupId, int funType)
        {
            List<QueryModalGroup> groups = controller.GetChildQueryModalGroups(modalGroupId, funType);
            List<QueryModalGroup> groupsHasReadAuthority = new List<QueryModalGroup>();
            foreach (QueryModalGroup group in groups)
            {
                if (GroupCanRead(group.ID, group.FunType))
                {
                    groupsHasReadAuthority.Add(group);
                }
                else
                {
                    List<QueryModalGroup> childs = GetChildQueryModalGroups(group.ID, funType);
                    groupsHasReadAuthority.AddRange(childs);
                }
            }
            return groupsHasReadAuthority;
        }

        #endregion

        #region IRunTimeQueryController 成员


        /// <summary>
        /// Returns the modal's group only if it exists and is readable; otherwise it returns null.
        /// </summary>
        public QueryModalGroup GetQuerylGroupByModal(int modalId)
        {
            QueryModalGroup qmg; 
            qmg=controller.GetQuerylGroupByModal(modalId);
            if (qmg!=null)
            {
                if (GroupCanRead(qmg.ID,qmg.FunType))
                {
                    return qmg;
                }
            }
            return null;
        }

        #endregion

        #region IRunTimeQueryController 成员


        /// <summary>
        /// Swaps the two groups with no check on either.
        /// </summary>
        public void ExchangeQueryModalGroup(int groupId1, int groupId2)
        {
            controller.ExchangeQueryModalGroup(groupId1,groupId2);
        }

        #endregion


        /// <summary>
        /// Group helpers mirror the modal helpers but call the group checks of QueryDataAuthority.
        /// </summary>
        protected bool GroupCanRead(int groupid, int funType)
        {
            return QueryDataAuthority.CanReadGroup(_context, groupid, funType);
        }
        protected bool GroupCanWrite(int groupid, int funType)
        {
            return QueryDataAuthority.CanReadWriteGroup(_context,groupid,funType);
        }
        protected bool GroupCanDelete(int groupid, int funType)
        {
            return QueryDataAuthority.CanDeleteGroup(_context,groupid,funType);
        }

        #region IRunTimeQueryController 成员


        public int GetSeqForNextByQueryModalGroup()
        {
            return controller.GetSeqForNextByQueryModalGroup();
        }

        #endregion

        #region IRunTimeQueryController 成员


        /// <summary>
        /// From here through select items, every member passes straight to the inner controller
        /// with no permission check.
        /// </summary>
        public int insertQueryBlock(IQueryBlock block)
        {
            return controller.insertQueryBlock(block);
        }

        public void DeleteQueryBlock(IQueryBlock block)
        {
           controller.DeleteQueryBlock(block);
        }

        public IQueryBlock FindOneQueryBlock(int blockid)
        {
            return controller.FindOneQueryBlock(blockid);
        }

        public List<IQueryBlock> FindQueryBlockByModal(int modalid)
        {
            return controller.FindQueryBlockByModal(modalid);
        }

        public int GetSeqForNextByQueryBlock()
        {
            return controller.GetSeqForNextByQueryBlock();
        }

        #endregion

        #region IRunTimeQueryController 成员


        /// <summary>
        /// Services are passed through unchecked, like blocks.
        /// </summary>
        public IQueryInfo CreateQueryService(int modalid)
        {
            return controller.CreateQueryService(modalid);
        }

        public int InsertQueryService(IQueryInfo sevice)
        {
            return controller.InsertQueryService(sevice);
        }

        public void UpdateQueryService(IQueryInfo sevice)
        {
            controller.UpdateQueryService(sevice);
            
        }

        public void DeleteQueryService(int blockid)
        {
            controller.DeleteQueryService(blockid);
        }

        public IQueryInfo FindOneQueryService(int blockid)
        {
            return controller.FindOneQueryService(blockid);
        }

        public List<IQueryInfo> GetQueryServices()
        {
            return controller.GetQueryServices();
        }

        #endregion

        #region IRunTimeQueryController 成员


        public int GetSeqForNextByQueryModalInfo()
        {
            return controller.GetSeqForNextByQueryModalInfo();
        }

        #endregion

        #region IRunTimeQueryController 成员


        public int insertQueryTitleDefine(QueryTitleDefine QueryTitle)
        {
           return controller.insertQueryTitleDefine(QueryTitle);
        }

        public void DeleteQueryTitleDefineByBlock(int BlockId)
        {
            controller.DeleteQueryTitleDefineByBlock(BlockId);
        }

        public List<QueryTitleDefine> GetQueryTitleDefinesByBlock(int BlockId)
        {
            return controller.GetQueryTitleDefinesByBlock(BlockId);
        }

        public int GetSeqForNextByQueryTitle()
        {
            return controller.GetSeqForNextByQueryTitle();
        }

        #endregion

        #region IRunTimeQueryController 成员


        public int insertQueryDragDefine(QueryDragDefine QueryDrag)
        {
            return controller.insertQueryDragDefine(QueryDrag);
        }

        public void DeleteQueryDragDefineByBlock(IQueryBlock block)
        {
            controller.DeleteQueryDragDefineByBlock(block);
        }

        public void UpdateDragDefineByCaliber(int viewID, QueryDragType type, string title)
        {
            controller.UpdateDragDefineByCaliber(viewID, type, title);
        }


        public List<QueryDragDefine> GetQueryDragDefinesByBlock(int BlockId)
        {
            return controller.GetQueryDragDefinesByBlock(BlockId);
        }

        public int GetSeqForNextByQueryDrag()
        {
            return controller.GetSeqForNextByQueryDrag();
        }

        #endregion

        #region IRunTimeQueryController 成员


        public int InserQueryLevelDefine(QueryLevelDefine enumlevel)
        {
            return controller.InserQueryLevelDefine(enumlevel);
        }

        public void DeleteQueryLevelbyDrag(int dragid)
        {
            controller.DeleteQueryLevelbyDrag(dragid);
        }

        public IList<QueryLevelDefine> GetQueryLevelDefineInDrag(int dragid)
        {
            return controller.GetQueryLevelDefineInDrag(dragid);
        }

        public int GetSeqForNextByQueryLevel()
        {
            return controller.GetSeqForNextByQueryLevel();
        }

        #endregion

        #region IRunTimeQueryController 成员


        public int InsertQuerySelectItem(QuerySelectItem item)
        {
            return controller.InsertQuerySelectItem(item);
        }

        public void DeleteQuerySelectItemBydragId(int dragid)
        {
            controller.DeleteQuerySelectItemBydragId(dragid);
        }

        public IList<QuerySelectItem> QuerySelectItemBydragId(int dragid)
        {
            return controller.QuerySelectItemBydragId(dragid);
        }

        public int GetSeqForNextByQuerySelectItem()
        {
            return controller.GetSeqForNextByQuerySelectItem();
        }

        #endregion

        #region IRunTimeQueryController 成员


        /// <summary>
        /// Calibers and caliber groups share the fixed category "sys_querycalibers" instead of one
        /// chosen by FunType; otherwise the grant matches InsertQueryModalDefine.
        /// </summary>
        public int InsertCaliber(CaliberDefine caliberDefine)
        {
            int i = controller.InsertCaliber(caliberDefine);
            if (CaltaFen.Nep.Context.GetRolContext(_context).UserID != com.miletra.authority.Integration.Default.ActorManager.AdminID)
            {
                com.miletra.authority.resources.ResourceCategory category = com.miletra.authority.Integration.Default.getResourceCategory("sys_querycalibers");
                if (category != null)
                {
                    char all = com.miletra.authority.control.ControlDataPacking.getPackedData(true, false, true, false);

                    string s = string.Empty;
                    for (int j = category.OperationSet.Size; j > 0; j--)
                    {
                        s += all.ToString();
                    }
                    category.ControlStringManager.forceControlString(CaltaFen.Nep.Context.GetRolContext(_context).UserID, caliberDefine.ID, s);

                }
            }
            return i;
        }

        /// <summary>
        /// Caliber checks take only the context and the ID, with no FunType.
        /// </summary>
        public void UpdateCaliber(CaliberDefine caliberDefine)
        {
            if (QueryDataAuthority.CanReadWriteCaliber(_context, caliberDefine.ID))
            {
                controller.UpdateCaliber(caliberDefine);

            }
            else
            {
                throw new Exception("没有权限");
            }
        }

        /// <summary>
        /// Deletes first, then removes the control string keyed by the plain caliber ID.
        /// </summary>
        public void DeleteCaliberById(int caliberDefineId)
        {
            if (QueryDataAuthority.CanDeleteCaliber(_context, caliberDefineId))
            {
                controller.DeleteCaliberById(caliberDefineId);
                com.miletra.authority.resources.ResourceCategory category = com.miletra.authority.Integration.Default.getResourceCategory("sys_querycalibers");
                if (category != null)
                {
                    category.ControlStringManager.removeControlString(1, 
                        CaltaFen.Nep.Context.GetRolContext(_context).UserID, caliberDefineId);
                }
            }
            else
            {
                throw new Exception("没有权限");
            }
        }

        /// <summary>
        /// Returns null when the caliber is unreadable; for a missing caliber, the result is
        /// whatever the inner controller returns.
        /// </summary>
        public CaliberDefine QueryCaliberById(int caliberDefineId)
        {
            if (QueryDataAuthority.CanReadCaliber(_context, caliberDefineId))
            {
                return controller.QueryCaliberById(caliberDefineId);
            }
            return null;
        }

        /// <summary>
        /// Keeps only the calibers the user can read.
        /// </summary>
        public IList<CaliberDefine> QueryAllCalibers()
        {
            IList<CaliberDefine> definers = controller.QueryAllCalibers();
            List<CaliberDefine> haveAuthority = new List<CaliberDefine>();
            foreach (CaliberDefine define in definers)
            {
                if (QueryDataAuthority.CanReadCaliber(_context, define.ID))
                {
                    haveAuthority.Add(define);
                }
            }
            return haveAuthority;
        }

        /// <summary>
        /// Collects readable calibers directly in the group, then recurses through this public
        /// method into each unreadable child group; readable child groups are skipped. For group 0
        /// with an unreadable child G holding a readable caliber X, X is returned alongside the
        /// root calibers.
        /// </summary>
        public IList<CaliberDefine> QueryCalibersByGroupId(int groupId)
        {
            IList<CaliberDefine> alldefines = controller.QueryCalibersByGroupId(groupId);
            List<CaliberDefine> havedAuthorityDefines = new List<CaliberDefine>();
            foreach (CaliberDefine define in alldefines)
            {
                if (QueryDataAuthority.CanReadCaliber(_context, define.ID))
                {
                    havedAuthorityDefines.Add(define);
                }
            }
            IList<CaliberGroup> groups = controller.QueryCaliberGroupsByParentId(groupId);
            foreach (CaliberGroup group in groups)
            {
                if (!QueryDataAuthority.CanReadCaliberGroup(_context, group.ID))
                {
                    havedAuthorityDefines.AddRange(QueryCalibersByGroupId(group.ID));
                }
            }
            return havedAuthorityDefines;
        }

        public IList<CaliberDefine> QueryRootCalibers()
        {
            return QueryCalibersByGroupId(0);
        }

        public void ExchangeCalibers(int caliberId1, int caliberId2)
        {
            controller.ExchangeCalibers(caliberId1, caliberId2);
        }

        #endregion

        #region IRunTimeQueryController 成员

        /// <summary>
        /// Keyed by ~caliberGroup.ID in the shared calibers category. Caliber 5 and caliber group 5
        /// therefore get the keys 5 and -6.
        /// </summary>
        public int InsertCaliberGroup(CaliberGroup caliberGroup)
        {
          int i= controller.InsertCaliberGroup(caliberGroup);
          if (CaltaFen.Nep.Context.GetRolContext(_context).UserID != com.miletra.authority.Integration.Default.ActorManager.AdminID)
          {
              com.miletra.authority.resources.ResourceCategory category = com.miletra.authority.Integration.Default.getResourceCategory("sys_querycalibers");
              if (category != null)
              {
                  char all = com.miletra.authority.control.ControlDataPacking.getPackedData(true, false, true, false);

                  string s = string.Empty;
                  for (int j = category.OperationSet.Size; j > 0; j--)
                  {
                      s += all.ToString();
                  }
                  category.ControlStringManager.forceControlString(CaltaFen.Nep.Context.GetRolContext(_context).UserID, ~caliberGroup.ID, s);
              }
          }
          return i;
        }

        public void UpdateCaliberGroup(CaliberGroup caliberGroup)
        {
            if (QueryDataAuthority.CanReadWriteCaliberGroup(_context, caliberGroup.ID))
            {
                controller.UpdateCaliberGroup(caliberGroup);

            }
            else
            {
                throw new Exception("没有权限");
            }
        }

        /// <summary>
        /// Removal uses ~caliberGroupId, matching the key written at insert.
        /// </summary>
        public void DeleteCaliberGroupById(int caliberGroupId)
        {
            if (QueryDataAuthority.CanDeleteCaliberGroup(_context, caliberGroupId))
            {
                controller.DeleteCaliberGroupById(caliberGroupId);
                com.miletra.authority.resources.ResourceCategory category = com.miletra.authority.Integration.Default.getResourceCategory("sys_querycalibers");
                if (category != null)
                {
                    category.ControlStringManager.removeControlString(1, 
                        CaltaFen.Nep.Context.GetRolContext(_context).UserID, ~caliberGroupId);
                }
            }
            else
            {
                throw new Exception("没有权限");
            }
        }

        /// <summary>
        /// Returns null when the group is unreadable.
        /// </summary>
        public CaliberGroup QueryCaliberGroupById(int caliberGroupId)
        {
            if (QueryDataAuthority.CanReadCaliberGroup(_context, caliberGroupId))
            {
                return controller.QueryCaliberGroupById(caliberGroupId);
            }
            return null;
        }

        public IList<CaliberGroup> QueryAllCaliberGroups()
        {
            IList<CaliberGroup> groups = controller.QueryAllCaliberGroups();
            List<CaliberGroup> havedAuthoritryGroup = new List<CaliberGroup>();
            foreach (CaliberGroup group in groups)
            {
                if (QueryDataAuthority.CanReadCaliberGroup(_context, group.ID))
                {
                    havedAuthoritryGroup.Add(group);
                }
            }
            return havedAuthoritryGroup;
        }

        /// <summary>
        /// Same flattening as GetChildQueryModalGroups: each unreadable group is replaced by its
        /// readable descendants.
        /// </summary>
        public IList<CaliberGroup> QueryCaliberGroupsByParentId(int parentId)
        {
            IList<CaliberGroup> groups = controller.QueryCaliberGroupsByParentId(parentId);
            List<CaliberGroup> haveAuthorityGroups = new List<CaliberGroup>();
            foreach (CaliberGroup group in groups)
            {
                if (QueryDataAuthority.CanReadCaliberGroup(_context, group.ID))
                {
                    haveAuthorityGroups.Add(group);
                }
                else
                {
                    haveAuthorityGroups.AddRange(QueryCaliberGroupsByParentId(group.ID));
                }
            }
            return haveAuthorityGroups;
        }

        public IList<CaliberGroup> QueryRootCaliberGroups()
        {
            return QueryCaliberGroupsByParentId(0);
        }

        public void ExchangeCaliberGroups(int groupId1, int groupId2)
        {
            controller.ExchangeCaliberGroups(groupId1, groupId2);
        }



        /// <summary>
        /// Caliber items are not checked; permissions apply only to calibers and caliber groups.
        /// </summary>
        public int InsertCaliberItem(CaliberItem caliberItem)
        {
            return controller.InsertCaliberItem(caliberItem);
        }

        public void UpdateCaliberItem(CaliberItem caliberItem)
        {
            controller.UpdateCaliberItem(caliberItem);
        }

        public void DeleteCaliberItemById(int caliberItemId)
        {
            controller.DeleteCaliberItemById(caliberItemId);
        }

        public CaliberItem QueryCaliberItemById(int caliberItemId)
        {
            return controller.QueryCaliberItemById(caliberItemId);
        }

        public IList<CaliberItem> QueryAllCaliberItemsByCaliberId(int caliberId)
        {
            return controller.QueryAllCaliberItemsByCaliberId(caliberId);
        }

        #endregion
    }
}
