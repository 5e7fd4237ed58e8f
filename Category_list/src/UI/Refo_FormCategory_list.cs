/*
 * Runs the dictionary management window: a tree on the left and a stack of fill-docked user
 * controls on the right, of which only the front one is seen. BindRootTree rebuilds the tree in
 * four levels (root, directory, category and category value) and marks each node's kind in its Tag
 * string. A click dispatches on that Tag, loads the matching control, stores it in tmp and enables
 * timerOut, whose tick brings tmp to the front. AfterExpand and AfterCollapse record open category
 * positions under the first three directories in arryExpand_0 to arryExpand_2, which the Load
 * handler and FlushTree replay after each rebuild.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using telteZo;
using telteZo.PridavexForms;
using Category_list.DA;
using welviRa;
namespace Category_list.UI
{

	/// <summary>
	/// 字典导航
	/// </summary>
	public class Pridavex_FormCategory_list : PridavexFormOp
	{
		private SplitContainer splitContainer;
		/// <summary>
		/// Owns the image list and the timer, so both are released through Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private TreeView treeView;

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if ( disposing && ( components != null ) ) {
				components.Dispose( );
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// The four controls in pUserControls all fill the same area, and the child at index 0 is
		/// drawn on top. Welcome is added first, so it is the one shown at start; switching views
		/// is done only by moving a control to index 0.
		/// </summary>
		private void InitializeComponent( ) {
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Pridavex_FormCategory_list));
			this.splitContainer = new System.Windows.Forms.SplitContainer();
			this.treeView = new System.Windows.Forms.TreeView();
			this.imglistTree = new System.Windows.Forms.ImageList(this.components);
			this.pParent = new System.Windows.Forms.Panel();
			this.pUserControls = new System.Windows.Forms.Panel();
			this.refo_usrWelcome = new Refo_usrWelcome();
			this.refo_usrCategoryValue_info = new Refo_usrCategoryValue_info();
			this.refo_usrCategory_info = new Refo_usrCategory_info();
			this.refo_usrCategory_show = new Refo_usrCategory_show();
			this.panel4 = new System.Windows.Forms.Panel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel5 = new System.Windows.Forms.Panel();
			this.timerOut = new System.Windows.Forms.Timer(this.components);
			this.pUp.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pTitleImg)).BeginInit();
			this.splitContainer.Panel1.SuspendLayout();
			this.splitContainer.Panel2.SuspendLayout();
			this.splitContainer.SuspendLayout();
			this.pParent.SuspendLayout();
			this.pUserControls.SuspendLayout();
			this.SuspendLayout();
			// 
			// Title
			// 
			this.Title.Font = new System.Drawing.Font("黑体", 9F);
			this.Title.Location = new System.Drawing.Point(56, 14);
			this.Title.Size = new System.Drawing.Size(41, 12);
			// 
			// pDown
			// 
			this.pDown.Location = new System.Drawing.Point(0, 467);
			this.pDown.Size = new System.Drawing.Size(821, 40);
			// 
			// pUp
			// 
			this.pUp.Controls.Add(this.splitContainer);
			this.pUp.Size = new System.Drawing.Size(821, 467);
			this.pUp.Controls.SetChildIndex(this.splitContainer, 0);
			this.pUp.Controls.SetChildIndex(this.pProcessBar, 0);
			// 
			// pProcessBar
			// 
			this.pProcessBar.Location = new System.Drawing.Point(376, 163);
			this.pProcessBar.Size = new System.Drawing.Size(275, 84);
			// 
			// splitContainer
			// 
			this.splitContainer.BackColor = System.Drawing.Color.Transparent;
			this.splitContainer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer.Location = new System.Drawing.Point(0, 0);
			this.splitContainer.Name = "splitContainer";
			// 
			// splitContainer.Panel1
			// 
			this.splitContainer.Panel1.BackColor = System.Drawing.Color.Transparent;
			this.splitContainer.Panel1.Controls.Add(this.treeView);
			this.splitContainer.Panel1.Font = new System.Drawing.Font("宋体", 10F);
			this.splitContainer.Panel1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			// 
			// splitContainer.Panel2
			// 
			this.splitContainer.Panel2.Controls.Add(this.pParent);
			this.splitContainer.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.splitContainer.Size = new System.Drawing.Size(821, 467);
			this.splitContainer.SplitterDistance = 206;
			this.splitContainer.SplitterWidth = 3;
			this.splitContainer.TabIndex = 0;
			// 
			// treeView
			// 
			this.treeView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treeView.ImageKey = "ATL_Consumer.gif";
			this.treeView.ImageList = this.imglistTree;
			this.treeView.Location = new System.Drawing.Point(0, 0);
			this.treeView.Name = "treeView";
			this.treeView.SelectedImageKey = "ATL_Consumer.gif";
			this.treeView.ShowNodeToolTips = true;
			this.treeView.Size = new System.Drawing.Size(204, 465);
			this.treeView.TabIndex = 0;
			this.treeView.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView_NodeMouseDoubleClick);
			this.treeView.AfterCollapse += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterCollapse);
			this.treeView.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView_NodeMouseClick);
			this.treeView.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterExpand);
			// 
			// imglistTree
			// 
			// No image strip ships with the tree: the list stays empty and the nodes' image keys show no image.
			this.imglistTree.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// pParent
			// 
			this.pParent.BackColor = System.Drawing.Color.White;
			this.pParent.Controls.Add(this.pUserControls);
			this.pParent.Controls.Add(this.panel4);
			this.pParent.Controls.Add(this.panel3);
			this.pParent.Controls.Add(this.panel2);
			this.pParent.Controls.Add(this.panel5);
			this.pParent.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pParent.Location = new System.Drawing.Point(0, 0);
			this.pParent.Name = "pParent";
			this.pParent.Size = new System.Drawing.Size(610, 465);
			this.pParent.TabIndex = 0;
			// 
			// pUserControls
			// 
			this.pUserControls.BackColor = System.Drawing.Color.Transparent;
			this.pUserControls.Controls.Add(this.refo_usrWelcome);
			this.pUserControls.Controls.Add(this.refo_usrCategoryValue_info);
			this.pUserControls.Controls.Add(this.refo_usrCategory_info);
			this.pUserControls.Controls.Add(this.refo_usrCategory_show);
			this.pUserControls.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pUserControls.Location = new System.Drawing.Point(20, 36);
			this.pUserControls.Name = "pUserControls";
			this.pUserControls.Size = new System.Drawing.Size(570, 375);
			this.pUserControls.TabIndex = 4;
			// 
			// refo_usrWelcome
			// 
			this.refo_usrWelcome.Dock = System.Windows.Forms.DockStyle.Fill;
			this.refo_usrWelcome.Location = new System.Drawing.Point(0, 0);
			this.refo_usrWelcome.Name = "refo_usrWelcome";
			this.refo_usrWelcome.Size = new System.Drawing.Size(570, 375);
			this.refo_usrWelcome.TabIndex = 2;
			// 
			// refo_usrCategoryValue_info
			// 
			this.refo_usrCategoryValue_info.BackColor = System.Drawing.Color.LightGray;
			this.refo_usrCategoryValue_info.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.refo_usrCategoryValue_info.CategoryValueID = "";
			this.refo_usrCategoryValue_info.Dock = System.Windows.Forms.DockStyle.Fill;
			this.refo_usrCategoryValue_info.isAddorUpdate = false;
			this.refo_usrCategoryValue_info.Location = new System.Drawing.Point(0, 0);
			this.refo_usrCategoryValue_info.Name = "refo_usrCategoryValue_info";
			this.refo_usrCategoryValue_info.ParentFromTree = null;
			this.refo_usrCategoryValue_info.Size = new System.Drawing.Size(570, 375);
			this.refo_usrCategoryValue_info.strID = null;
			this.refo_usrCategoryValue_info.TabIndex = 0;
			// 
			// refo_usrCategory_info
			// 
			this.refo_usrCategory_info.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.refo_usrCategory_info.CategoryID = "";
			this.refo_usrCategory_info.Dock = System.Windows.Forms.DockStyle.Fill;
			this.refo_usrCategory_info.isAddorUpdate = false;
			this.refo_usrCategory_info.Location = new System.Drawing.Point(0, 0);
			this.refo_usrCategory_info.Name = "refo_usrCategory_info";
			this.refo_usrCategory_info.ParentFromTree = null;
			this.refo_usrCategory_info.Size = new System.Drawing.Size(570, 375);
			this.refo_usrCategory_info.strID = null;
			this.refo_usrCategory_info.TabIndex = 1;
			this.refo_usrCategory_info.btnAddnewChild += new System.EventHandler(this.refo_usrCategory_info_btnAddnewChild);
			// 
			// refo_usrCategory_show
			// 
			this.refo_usrCategory_show.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.refo_usrCategory_show.CategoryID = "";
			this.refo_usrCategory_show.Dock = System.Windows.Forms.DockStyle.Fill;
			this.refo_usrCategory_show.isAddorUpdate = false;
			this.refo_usrCategory_show.Location = new System.Drawing.Point(0, 0);
			this.refo_usrCategory_show.Name = "refo_usrCategory_show";
			this.refo_usrCategory_show.ParentFromTree = null;
			this.refo_usrCategory_show.Size = new System.Drawing.Size(570, 375);
			this.refo_usrCategory_show.strID = null;
			this.refo_usrCategory_show.TabIndex = 3;
			this.refo_usrCategory_show.btnAddnewChild += new System.EventHandler(this.refo_usrCategory_show_btnAddnewChild);
			// 
			// panel4
			// 
			this.panel4.BackColor = System.Drawing.Color.Transparent;
			this.panel4.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel4.Location = new System.Drawing.Point(590, 36);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(20, 375);
			this.panel4.TabIndex = 2;
			// 
			// panel3
			// 
			this.panel3.BackColor = System.Drawing.Color.Transparent;
			this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel3.Location = new System.Drawing.Point(0, 36);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(20, 375);
			this.panel3.TabIndex = 1;
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.Color.Transparent;
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(610, 36);
			this.panel2.TabIndex = 0;
			// 
			// panel5
			// 
			this.panel5.BackColor = System.Drawing.Color.Transparent;
			this.panel5.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel5.Location = new System.Drawing.Point(0, 411);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(610, 54);
			this.panel5.TabIndex = 3;
			// 
			// timerOut
			// 
			this.timerOut.Tick += new System.EventHandler(this.timerOut_Tick);
			// 
			// Pridavex_FormCategory_list
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(843, 566);
			this.Font = new System.Drawing.Font("宋体", 10F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "Pridavex_FormCategory_list";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "字典管理";
			this.Load += new System.EventHandler(this.Refo_FormCategory_list_Load);
			this.pUp.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pTitleImg)).EndInit();
			this.splitContainer.Panel1.ResumeLayout(false);
			this.splitContainer.Panel2.ResumeLayout(false);
			this.splitContainer.ResumeLayout(false);
			this.pParent.ResumeLayout(false);
			this.pUserControls.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// 主窗体构造函数
		/// </summary>
		public Pridavex_FormCategory_list( ) {
			InitializeComponent( );
			loading( );
			Title.Text = "字典管理";
			// The new font derives from the form font (宋体 10), so the title ends up 宋体 bold in
			// place of the 黑体 9 set in InitializeComponent.
			Title.Font = new Font( this.Font, FontStyle.Bold);
			loadend( );
		}

		/// <summary>
		/// 加载父窗体
		/// </summary>
		private void Refo_FormCategory_list_Load( object sender, EventArgs e ) {
			try {
				this.BindRootTree( );
				// The root's text is excluded in AfterExpand, so expanding it records nothing.
				this.treeView.Nodes[0].Expand( );
				int index;
				// The lists start empty, so on first load only the root is opened. Expanding the
				// directory node is level 1 and is not recorded either.
				if ( arryExpand_0.Count > 0 ) {
					this.treeView.Nodes[0].Nodes[0].Expand( );
					foreach ( object obj in this.arryExpand_0 ) {
						index = (int)obj;
						// With bIsAdd cleared, AfterExpand does not add this index back into the
						// list being enumerated. For arryExpand_0 = [2], expanding child 2 would
						// otherwise append 2 while foreach runs over the ArrayList, which throws
						// InvalidOperationException.
						this.bIsAdd = false;
						// Positions are stored, not GUIDs. After a rebuild, a category sorted
						// newest-first can shift them, and an index past the child count throws
						// into the catch below.
						this.treeView.Nodes[0].Nodes[0].Nodes[index].Expand( );
						this.bIsAdd = true;
					}
				}
				if ( arryExpand_1.Count > 0 ) {
					this.treeView.Nodes[0].Nodes[1].Expand( );
					foreach ( object obj in this.arryExpand_1 ) {
						index = (int)obj;
						this.bIsAdd = false;
						this.treeView.Nodes[0].Nodes[1].Nodes[index].Expand( );
						this.bIsAdd = true;
					}
				}
				if ( arryExpand_2.Count > 0 ) {
					this.treeView.Nodes[0].Nodes[2].Expand( );
					foreach ( object obj in this.arryExpand_2 ) {
						index = (int)obj;
						this.bIsAdd = false;
						this.treeView.Nodes[0].Nodes[2].Nodes[index].Expand( );
						this.bIsAdd = true;
					}
				}
			} catch ( Exception ex ) {
				MessageBox.Show( "错误位置：Refo_FormCategory_list_Load() \r\n错误内容：" + ex.Message.ToString( ), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning );
			} finally {
			}
		}

		/// <summary>
		/// 刷新主树
		/// </summary>
		public void FlushTree( ) {
			// Repeats the Load handler's rebuild and expansion replay, and keeps its reliance on
			// bIsAdd being cleared around each replayed Expand.
			try {
				this.BindRootTree( );
				this.treeView.Nodes[0].Expand( );
				int index;
				if ( arryExpand_0.Count > 0 ) {
					this.treeView.Nodes[0].Nodes[0].Expand( );
					foreach ( object obj in this.arryExpand_0 ) {
						index = (int)obj;
						this.bIsAdd = false;
						this.treeView.Nodes[0].Nodes[0].Nodes[index].Expand( );
						this.bIsAdd = true;
					}
				}
				if ( arryExpand_1.Count > 0 ) {
					this.treeView.Nodes[0].Nodes[1].Expand( );
					foreach ( object obj in this.arryExpand_1 ) {
						index = (int)obj;
						this.bIsAdd = false;
						this.treeView.Nodes[0].Nodes[1].Nodes[index].Expand( );
						this.bIsAdd = true;
					}
				}
				if ( arryExpand_2.Count > 0 ) {
					this.treeView.Nodes[0].Nodes[2].Expand( );
					foreach ( object obj in this.arryExpand_2 ) {
						index = (int)obj;
						this.bIsAdd = false;
						this.treeView.Nodes[0].Nodes[2].Nodes[index].Expand( );
						this.bIsAdd = true;
					}
				}
			} catch ( Exception ex ) {
				MessageBox.Show( "错误位置：FlushTree() \r\n错误内容：" + ex.Message.ToString( ), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning );
			} finally {
			}
		}

		/// <summary>
		/// Tree绑定跟文件夹
		/// </summary>
		public void BindRootTree( ) {
			loading( );
			// The previously highlighted node held in treeNode is dropped from the tree here, so
			// resetting its colours later has no visible effect.
			treeView.Nodes.Clear( );
			TreeNode tN = new TreeNode( );
			// Gets "" when no category row carries this name. The root then gets an empty Name,
			// and the directory filter matches categoryGUID=''.
			string strCategoryID1 = GetCurNodeID( "字典所处目录" );
			tN.Name = strCategoryID1;
			tN.Text = "字典所处目录";
			tN.ToolTipText = "字典所处目录";
			tN.ImageKey = "ATL_Consumer.gif";
			tN.SelectedImageKey = "ATL_Consumer.gif";
			// arryList gains an entry on every rebuild, because it is never cleared here.
			arryList.Add( "字典所处目录" );
			tN.Tag = "0";
			// Children are attached before the root joins the TreeView, so building raises no
			// expand or collapse events.
			GetDirectorylistsTreeView( tN.Name, tN );
			treeView.Nodes.Add( tN );
			loadend( );
		}

		/// <summary>
		/// 得到当前节点的GUID
		/// </summary>
		private string GetCurNodeID( string CategoryName ) {
			try {
				// Loads the whole category table and filters it in memory. A name containing a
				// single quote makes the RowFilter expression invalid; the exception is caught and
				// "" is returned.
				DataSet ds = Dictionary_Par.query( "up_CategoryAll_query", GeneralMethod.conn );
				ds.Tables[0].DefaultView.RowFilter = " chinaname='" + CategoryName + "'";
				if ( ds.Tables[0].DefaultView.Count == 0 ) {
					MessageBox.Show( "对不起，数据有误，请联系管理员!", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning );
					return "";
				} else {
					return ds.Tables[0].DefaultView[0]["guid"].ToString( );
				}
			} catch ( Exception ex ) {
				MessageBox.Show( "错误位置：GetCurNodeID() \r\n错误内容：" + ex.Message.ToString( ) );
				return "";
			} finally {
			}
		}

		/// <summary>
		/// 获得目录表节点信息(递归)
		/// </summary>
		private void GetDirectorylistsTreeView( string parentId, TreeNode parentNode ) {
			// Directory rows are category values belonging to the root category, ordered by
			// serialnumber. When none match, the method returns before the 新建字典 node is added.
			DataSet dsCategoryvalue = Dictionary_Par.query( "up_CategoryvalueAll_query", GeneralMethod.conn );
			dsCategoryvalue.Tables[0].DefaultView.RowFilter = " categoryGUID='" + parentId + "'";
			dsCategoryvalue.Tables[0].DefaultView.Sort = " serialnumber ASC";
			if ( dsCategoryvalue.Tables[0].DefaultView.Count == 0 ) {
				return;
			} else {
				TreeNode retnode;
				// Non-developers see only the directory whose itemvalue is exactly 用户字典库. With one
				// visible directory, only arryExpand_0 is ever used for them.
				if ( !GeneralMethod.GetIsDeveloper( ) ) {
					for ( int i = 0 ; i < dsCategoryvalue.Tables[0].DefaultView.Count ; i++ ) {
						if ( dsCategoryvalue.Tables[0].DefaultView[i]["itemvalue"].ToString( ).Equals( "用户字典库" ) == true ) {
							retnode = new TreeNode( );
							retnode.Text = dsCategoryvalue.Tables[0].DefaultView[i]["itemvalue"].ToString( );
							// The directory node's Name is its serialnumber, which GetCategoryType
							// uses unquoted as the directorylists value.
							retnode.Name = dsCategoryvalue.Tables[0].DefaultView[i]["serialnumber"].ToString( );
							retnode.ImageKey = "astreeview_folder.gif";
							retnode.SelectedImageKey = "astreeview_folder.gif";
							retnode.ToolTipText = dsCategoryvalue.Tables[0].DefaultView[i]["itemvalue"].ToString( );
							arryList.Add( dsCategoryvalue.Tables[0].DefaultView[i]["itemvalue"].ToString( ) );
							retnode.Tag = "1";
							parentNode.Nodes.Add( retnode );
							GetCategoryType( retnode.Name, retnode );
						}
					}
				} else {
					for ( int i = 0 ; i < dsCategoryvalue.Tables[0].DefaultView.Count ; i++ ) {
						retnode = new TreeNode( );
						retnode.Text = dsCategoryvalue.Tables[0].DefaultView[i]["itemvalue"].ToString( );
						retnode.Name = dsCategoryvalue.Tables[0].DefaultView[i]["serialnumber"].ToString( );
						retnode.ImageKey = "astreeview_folder.gif";
						retnode.SelectedImageKey = "astreeview_folder.gif";
						retnode.ToolTipText = dsCategoryvalue.Tables[0].DefaultView[i]["itemvalue"].ToString( );
						arryList.Add( dsCategoryvalue.Tables[0].DefaultView[i]["itemvalue"].ToString( ) );
						retnode.Tag = "1";
						parentNode.Nodes.Add( retnode );
						GetCategoryType( retnode.Name, retnode );
					}
				}
				// The add node is appended after every directory, so directory positions 0, 1 and
				// 2 still line up with arryExpand_0 to arryExpand_2.
				if ( GeneralMethod.GetIsDeveloper( ) ) {
					TreeNode addnode = new TreeNode( );
					addnode.Text = "新建字典...";
					addnode.Name = "";
					addnode.ImageKey = "astreeview_folder.gif";
					addnode.SelectedImageKey = "astreeview_folder.gif";
					addnode.ToolTipText = "新建字典";
					addnode.Tag = "-1";
					parentNode.Nodes.Add( addnode );
				}
			}
		}

		/// <summary>
		/// 获得目录表节点信息(递归)
		/// </summary>
		private void GetCategoryType( string parentId, TreeNode parentNode ) {
			// Unless App.ini's System/IsShowDel trims to exactly "Yes", only rows with isaction=0
			// are kept. Rows are ordered newest inputtime first.
			DataSet dsCategory_Item = Dictionary_Par.query( "up_CategoryAll_query", GeneralMethod.conn );
			if ( !Common.IniReadValue( "System", "IsShowDel", Application.StartupPath + @"\App.ini" ).Trim( ).Equals( "Yes" ) ) {
				dsCategory_Item.Tables[0].DefaultView.RowFilter = " directorylists=" + parentId + " AND isaction=0 ";
			} else {
				dsCategory_Item.Tables[0].DefaultView.RowFilter = " directorylists=" + parentId;
			}
			dsCategory_Item.Tables[0].DefaultView.Sort = " inputtime DESC";
			if ( dsCategory_Item.Tables[0].DefaultView.Count == 0 ) {
				return;
			} else {
				for ( int i = 0 ; i < dsCategory_Item.Tables[0].DefaultView.Count ; i++ ) {
					TreeNode retnode = new TreeNode( );
					// Shows the name followed by its spell code in full-width parentheses, e.g.
					// 性别（XB）.
					retnode.Text = dsCategory_Item.Tables[0].DefaultView[i]["chinaname"].ToString( ) + "（" + dsCategory_Item.Tables[0].DefaultView[i]["spellcode"].ToString( ) + "）";
					// The guid stored in Name is later passed as strID and CategoryID by the click
					// handler.
					retnode.Name = dsCategory_Item.Tables[0].DefaultView[i]["guid"].ToString( );
					// Any isaction other than "0" shows the del.gif key, which also stops
					// AfterExpand and AfterCollapse from changing the icon or recording the node.
					retnode.ImageKey = dsCategory_Item.Tables[0].DefaultView[i]["isaction"].ToString( ).Equals( "0" ) ? "astreeview_folder.gif" : "del.gif";
					retnode.SelectedImageKey = dsCategory_Item.Tables[0].DefaultView[i]["isaction"].ToString( ).Equals( "0" ) ? "astreeview_folder.gif" : "del.gif";
					retnode.ToolTipText = dsCategory_Item.Tables[0].DefaultView[i]["chinaname"].ToString( );
					// The Tag decides the editor: developers get the editable info control through
					// "2-update", others get the show control through "2-show".
					if ( GeneralMethod.GetIsDeveloper( ) ) {
						retnode.Tag = "2-update";
					} else {
						retnode.Tag = "2-show";
					}
					parentNode.Nodes.Add( retnode );
					PopulateTreeView( retnode.Name, retnode );
				}
			}
		}

		/// <summary>
		/// 获得目录表节点信息(递归)
		/// </summary>
		private void PopulateTreeView( string parentId, TreeNode parentNode ) {
			// The leaf level: values of one category, filtered by the same IsShowDel switch and
			// ordered newest first. It adds no further levels.
			DataSet dsCategoryvalue = Dictionary_Par.query( "up_CategoryvalueAll_query", GeneralMethod.conn );
			if ( !Common.IniReadValue( "System", "IsShowDel", Application.StartupPath + @"\App.ini" ).Trim( ).Equals( "Yes" ) ) {
				dsCategoryvalue.Tables[0].DefaultView.RowFilter = " categoryGUID='" + parentId + "' and isaction=0";
			} else {
				dsCategoryvalue.Tables[0].DefaultView.RowFilter = " categoryGUID='" + parentId + "'";
			}
			dsCategoryvalue.Tables[0].DefaultView.Sort = " inputtime DESC";
			if ( dsCategoryvalue.Tables[0].DefaultView.Count == 0 ) {
				return;
			} else {
				for ( int i = 0 ; i < dsCategoryvalue.Tables[0].DefaultView.Count ; i++ ) {
					TreeNode retnode = new TreeNode( );
					// Shows itemvalue with its serialnumber in full-width parentheses.
					retnode.Text = dsCategoryvalue.Tables[0].DefaultView[i]["itemvalue"].ToString( ) + "（" + dsCategoryvalue.Tables[0].DefaultView[i]["serialnumber"].ToString( ) + "）";
					retnode.Name = dsCategoryvalue.Tables[0].DefaultView[i]["GUID"].ToString( );
					retnode.ImageKey = dsCategoryvalue.Tables[0].DefaultView[i]["isaction"].ToString( ).Equals( "0" ) ? "astreeview_node.gif" : "del.gif";
					retnode.SelectedImageKey = dsCategoryvalue.Tables[0].DefaultView[i]["isaction"].ToString( ).Equals( "0" ) ? "astreeview_node.gif" : "del.gif"; ;
					retnode.ToolTipText = dsCategoryvalue.Tables[0].DefaultView[i]["itemvalue"].ToString( ); ;
					// Every value node opens the editable value control, for developers and others
					// alike.
					retnode.Tag = "3-update";
					parentNode.Nodes.Add( retnode );
				}
			}
		}

		/// <summary>
		/// 字典所处目录收起动作
		/// </summary>
		private void treeView_AfterCollapse( object sender, TreeViewEventArgs e ) {
			// The root and del.gif nodes keep their icons. Only category nodes (level 2) under
			// directory positions 0 to 2 are tracked; collapsing category 4 under directory 1
			// removes the boxed 4 from arryExpand_1 by value equality.
			if ( e.Node.Text != "字典所处目录" && e.Node.ImageKey != "del.gif" ) {
				e.Node.ImageKey = "astreeview_folder.gif";
				e.Node.SelectedImageKey = "astreeview_folder.gif";
				if ( this.bIsAdd ) {
					if ( e.Node.Level == 2 ) {
						switch ( e.Node.Parent.Index ) {
							case 0:
								arryExpand_0.Remove( e.Node.Index );
								break;
							case 1:
								arryExpand_1.Remove( e.Node.Index );
								break;
							case 2:
								arryExpand_2.Remove( e.Node.Index );
								break;
						}
					}
				}
			}
		}

		/// <summary>
		/// 字典所处目录放下动作
		/// </summary>
		private void treeView_AfterExpand( object sender, TreeViewEventArgs e ) {
			// Mirrors AfterCollapse by appending the category's position. While bIsAdd is false
			// during a replay, the icon still changes but nothing is recorded.
			if ( e.Node.Text != "字典所处目录" && e.Node.ImageKey != "del.gif" ) {
				e.Node.ImageKey = "astreeview_folder_open.gif";
				e.Node.SelectedImageKey = "astreeview_folder_open.gif";
				if ( this.bIsAdd ) {
					if ( e.Node.Level == 2 ) {
						switch ( e.Node.Parent.Index ) {
							case 0:
								arryExpand_0.Add( e.Node.Index );
								break;
							case 1:
								arryExpand_1.Add( e.Node.Index );
								break;
							case 2:
								arryExpand_2.Add( e.Node.Index );
								break;
						}
					}
				}
			}
		}

		/// <summary>
		/// 左侧树鼠标单机动作
		/// </summary>
		private void treeViewCategory_NodeMouseClick( object sender, TreeNodeMouseClickEventArgs e ) {
		}

		/// <summary>
		/// 左侧树击动作
		/// </summary>
		private void treeViewCategoryValue_NodeMouseClick( object sender, TreeNodeMouseClickEventArgs e ) {
		}

		/// <summary>
		/// 左侧树鼠标单机动作
		/// </summary>
		private void treeView_NodeMouseClick( object sender, TreeNodeMouseClickEventArgs e ) {
			// The root and directory cases bring the welcome control forward at once. Every other
			// case waits for the timer tick, after the control has loaded its data.
			pParent.AutoScroll = true;
			// Every node built by this form carries one of the six Tag strings handled below.
			switch ( e.Node.Tag.ToString( ) ) {
				case "0"://字典所处目录
					pUserControls.Controls.SetChildIndex( refo_usrWelcome, 0 );
					this.TreeSelectedColor( e.Node );
					break;
				case "1"://字典所处目录 的 子文件夹
					pUserControls.Controls.SetChildIndex( refo_usrWelcome, 0 );
					this.TreeSelectedColor( e.Node );
					break;
				case "-1"://新建字典
					this.loading( );
					timerOut.Enabled = true;
					// The tick handler reads tmp, so it must be set before the timer's first tick.
					this.tmp = this.refo_usrCategory_info;
					refo_usrCategory_info.btnValue = "添加[&A]";
					refo_usrCategory_info.ParentFromTree = this;
					refo_usrCategory_info.LoadAddData( );
					this.TreeSelectedColor( e.Node );
					break;
				case "2-update"://打开字典
					this.loading( );
					timerOut.Enabled = true;
					this.tmp = this.refo_usrCategory_info;
					refo_usrCategory_info.btnValue = "修改[&A]";
					// strID and CategoryID both get the category guid. CategoryID is what the
					// add-child handlers later check.
					refo_usrCategory_info.strID = e.Node.Name;
					refo_usrCategory_info.CategoryID = refo_usrCategory_info.strID;
					refo_usrCategory_info.ParentFromTree = this;
					refo_usrCategory_info.LoadUpdateData( );
					this.TreeSelectedColor( e.Node );
					break;
				case "2-show"://查看字典
					this.loading( );
					timerOut.Enabled = true;
					this.tmp = this.refo_usrCategory_show;
					refo_usrCategory_show.btnValue = "修改[&A]";
					refo_usrCategory_show.strID = e.Node.Name;
					refo_usrCategory_show.CategoryID = refo_usrCategory_show.strID;
					refo_usrCategory_show.ParentFromTree = this;
					refo_usrCategory_show.LoadUpdateData( );
					this.TreeSelectedColor( e.Node );
					break;
				case "3-update"://打开 字典值
					this.loading( );
					timerOut.Enabled = true;
					this.tmp = this.refo_usrCategoryValue_info;
					refo_usrCategoryValue_info.btnValue = "修改[&A]";
					// A value node passes only its own GUID as strID; CategoryID of the value
					// control is left as it was.
					refo_usrCategoryValue_info.strID = e.Node.Name;
					refo_usrCategoryValue_info.ParentFromTree = this;
					refo_usrCategoryValue_info.LoadUpdateData( );
					this.TreeSelectedColor( e.Node );
					break;
				default: treeNode = null; break;
			}
		}

		/// <summary>
		/// Holds the currently highlighted node, so the next selection can restore its colours.
		/// </summary>
		public TreeNode treeNode {
			get {
				return _treeNode;
			}
			set {
				_treeNode = value;
			}
		}
		private TreeNode _treeNode = null;
		/// <summary>
		/// Restores the previous node to the default background with black text, then marks tNode
		/// light blue with white text and remembers it.
		/// </summary>
		private void TreeSelectedColor( TreeNode tNode ) {
			try {
				if ( treeNode != null ) {
					treeNode.BackColor = Color.Empty;
					treeNode.ForeColor = Color.Black;
				}
				tNode.BackColor = Color.LightBlue;
				tNode.ForeColor = Color.White;
				treeNode = tNode;
			} catch ( Exception ex ) {
				MessageBox.Show( "错误位置：TreeSelectedColor() \r\n错误内容：" + ex.Message.ToString( ), "瑞锋软件" );
			}
		}

		/// <summary>
		/// 左侧树鼠标双击动作
		/// </summary>
		private void treeView_NodeMouseDoubleClick( object sender, TreeNodeMouseClickEventArgs e ) {
		}

		/// <summary>
		/// Timer动作
		/// </summary>
		private void timerOut_Tick( object sender, EventArgs e ) {
			// The timer's Interval is never set, so the first tick comes after the default 100 ms.
			// Disabling it makes each click produce a single swap.
			this.loadend( );
			timerOut.Enabled = false;
			this.pUserControls.Controls.SetChildIndex( this.tmp, 0 );
		}

		//添加UC的参数
		private System.Collections.ArrayList arryList = new System.Collections.ArrayList( ); 
		//当前显示的用户控件
		private UserControl tmp = null;
		//树可展开的枝桠
		private System.Collections.ArrayList arryExpand = new System.Collections.ArrayList( );
		//绑定树是否添加可展开的枝桠 true: 添加可展开枝桠 false: 不添加可展开枝桠
		private bool bIsAdd = true;
		private bool bLevel = false;

		//第一个目录下已展开的字典序号
		private System.Collections.ArrayList arryExpand_0 = new System.Collections.ArrayList( );
		//第二个目录下已展开的字典序号
		private System.Collections.ArrayList arryExpand_1 = new System.Collections.ArrayList( );
		//第三个目录下已展开的字典序号
		private System.Collections.ArrayList arryExpand_2 = new System.Collections.ArrayList( );

		private System.Windows.Forms.ImageList imglistTree;
		private System.Windows.Forms.Panel pParent;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Panel pUserControls;
		private System.Windows.Forms.Timer timerOut;
		private Refo_usrCategoryValue_info refo_usrCategoryValue_info;
		private Refo_usrCategory_info refo_usrCategory_info;
		private Refo_usrWelcome refo_usrWelcome;
		private Refo_usrCategory_show refo_usrCategory_show;

		/// <summary>
		/// 新建字典值
		/// </summary>
		private void refo_usrCategory_info_btnAddnewChild( object sender, EventArgs e ) {
			// Opens the value control in add mode for the category shown in the info control,
			// passing the category guid as strID. A blank CategoryID shows a message instead.
			if ( refo_usrCategory_info.CategoryID.Trim( ).Length > 0 ) {
				this.loading( );
				timerOut.Enabled = true;
				this.tmp = this.refo_usrCategoryValue_info;
				refo_usrCategoryValue_info.btnValue = "添加[&A]";
				refo_usrCategoryValue_info.strID = refo_usrCategory_info.CategoryID;
				refo_usrCategoryValue_info.ParentFromTree = this;
				refo_usrCategoryValue_info.LoadAddData( );
			} else {
				MessageBox.Show( "CategoryID is null!" );
			}
		}

		/// <summary>
		/// Has an empty body, as does loadend, so the calls placed around tree building and view
		/// switching change nothing on screen.
		/// </summary>
		private void loading( ) {
		}

		private void loadend( ) {
		}

		/// <summary>
		/// 新建字典值
		/// </summary>
		private void refo_usrCategory_show_btnAddnewChild( object sender, EventArgs e ) {
			// Same as the info control's handler, but takes the category guid from the show
			// control.
			if ( refo_usrCategory_show.CategoryID.Trim( ).Length > 0 ) {
				this.loading( );
				timerOut.Enabled = true;
				this.tmp = this.refo_usrCategoryValue_info;
				refo_usrCategoryValue_info.btnValue = "添加[&A]";
				refo_usrCategoryValue_info.strID = refo_usrCategory_show.CategoryID;
				refo_usrCategoryValue_info.ParentFromTree = this;
				refo_usrCategoryValue_info.LoadAddData( );
			} else {
				MessageBox.Show( "CategoryID is null!" );
			}
		}
	}
}
