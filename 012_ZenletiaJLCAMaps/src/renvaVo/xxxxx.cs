using System;
using A=Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.JLCA.Maps.renvaVo
{
	public partial class xxxxx
	{
		#region Java qualified name constants.

		public static A.StringAtom z110223	= new A.StringAtom("java.util", true);

		public static A.StringAtom z112029	= new A.StringAtom("java.util.zip", true);

		public static A.IntegerAtom m3852	= new A.IntegerAtom(1015244826);
		public static A.IntegerAtom m984	= new A.IntegerAtom(1015243840);
		public static A.IntegerAtom z18401	= new A.IntegerAtom(2032489666);

		public static A.StringAtom z1705	= new A.StringAtom("java.lang.System.out.println", true);

		public static A.StringAtom m29854	= new A.StringAtom("javax.swing.JPanel", true);

		public static A.StringAtom z123177	= new A.StringAtom("java.awt.event.ActionListener", true);

		public static A.IntegerAtom m32482	= new A.IntegerAtom(827378942);

		public static A.StringAtom m150	= new A.StringAtom("java.lang.Double.Epsilon", true);

		public static A.StringAtom m7562	= new A.StringAtom("java.lang.Runnable", true);

		public static A.StringAtom m27874	= new A.StringAtom("javax.swing.JButton", true);

		public static A.StringAtom m5858	= new A.StringAtom("java.lang.Object.equals", true);

		public static A.IntegerAtom m5510	= new A.IntegerAtom(536871749);

		public static A.StringAtom m11806	= new A.StringAtom("java.lang.Thread.State.TIMED_WAITING", true);
		public static A.StringAtom m21080	= new A.StringAtom("java.lang.Thread.State.WAITING", true);

		public static A.StringAtom z129969	= new A.StringAtom("java.lang.System.arraycopy", true);

		public static A.StringAtom m980	= new A.StringAtom("java.lang.Thread.State.NEW", true);

		public static A.IntegerAtom z132467	= new A.IntegerAtom(-2036368958);

		public static A.StringAtom z11663	= new A.StringAtom("java.awt.FileDialog.LOAD", true);

		public static A.StringAtom z134541	= new A.StringAtom("javax.swing.KeyStroke.getKeyStroke", true);

		public static A.StringAtom z114647	= new A.StringAtom("java.awt.Window.RIGHT_ALIGNMENT", true);

		public static A.StringAtom m31706	= new A.StringAtom("javax.swing.JComponent.RIGHT_ALIGNMENT", true);

		public static A.StringAtom m17134	= new A.StringAtom("java.lang.Object.hashCode", true);

		public static A.StringAtom m2604	= new A.StringAtom("java.io.PrintWriter.println", true);

		public static A.IntegerAtom z1225	= new A.IntegerAtom(1015243457);
		public static A.StringAtom m13296	= new A.StringAtom("java.awt.Frame.ICONIFIED", true);

		public static A.IntegerAtom z1989	= new A.IntegerAtom(-2084211454);

		public static A.StringAtom z134387	= new A.StringAtom("javax.swing.KeyStroke.getKeyStrokeForEvent", true);

		public static A.StringAtom m6858	= new A.StringAtom("java.io.File.list", true);

		public static A.StringAtom m12142	= new A.StringAtom("java.lang.Thread.State.TERMINATED", true);

		public static A.StringAtom z123035	= new A.StringAtom("java.awt.event.ItemEvent.DESELECTED", true);

		public static A.StringAtom m8138	= new A.StringAtom("java.lang.Throwable.fillInStackTrace", true);

		public static A.StringAtom z1151	= new A.StringAtom("java.lang.Byte.BYTES", true);

		public static A.StringAtom m30490	= new A.StringAtom("javax.swing.JOptionPane.DEFAULT_OPTION", true);

		public static A.StringAtom z133859	= new A.StringAtom("javax.swing.JOptionPane.OK_CANCEL_OPTION", true);

		public static A.StringAtom m2090	= new A.StringAtom("java.util.Hashtable.keys", true);

		public static A.StringAtom z130397	= new A.StringAtom("javax.swing.JTable.AUTO_RESIZE_NEXT_COLUMN", true);
		public static A.StringAtom m20642	= new A.StringAtom("javax.swing.JTable.AUTO_RESIZE_OFF", true);

		public static A.StringAtom z16547	= new A.StringAtom("java.lang.StackTraceElement.toString", true);

		public static A.IntegerAtom m30076	= new A.IntegerAtom(1846865973);

		public static A.StringAtom z1905	= new A.StringAtom("java.lang.System.identityHashCode", true);

		public static A.StringAtom m1958	= new A.StringAtom("java.lang.Error.toString", true);

		public static A.StringAtom m17304	= new A.StringAtom("java.lang.Object.toString", true);

		public static A.StringAtom m7866	= new A.StringAtom("java.io.File.createNewFile", true);

		public static A.StringAtom m6492	= new A.StringAtom("java.io.File.mkdir", true);

		public static A.StringAtom m364	= new A.StringAtom("java.lang.ProcessBuilder.redirectInput", true);
		public static A.StringAtom m1594	= new A.StringAtom("java.lang.ProcessBuilder.redirectOutput", true);

		public static A.StringAtom z17563	= new A.StringAtom("java.awt.FileDialog.SAVE", true);

		public static A.StringAtom m11924	= new A.StringAtom("java.lang.Thread.isInterrupted", true);

		public static A.StringAtom m28554	= new A.StringAtom("javax.swing.JSplitPane.VERTICAL_SPLIT", true);

		public static A.StringAtom z130715	= new A.StringAtom("javax.swing.GroupLayout.VERTICAL", true);

		public static A.StringAtom z129857	= new A.StringAtom("javax.swing.AbstractAction.ACCELERATOR_KEY", true);
		public static A.StringAtom m33476	= new A.StringAtom("javax.swing.AbstractAction.ACTION_COMMAND_KEY", true);

		public static A.StringAtom z132129	= new A.StringAtom("javax.sound.sampled.Clip.LOOP_CONTINUOUSLY", true);

		public static A.StringAtom z116633	= new A.StringAtom("javax.swing.GroupLayout.HORIZONTAL", true);

		public static A.StringAtom m4672	= new A.StringAtom("javax.swing.JTable.insertRow", true);

		public static A.StringAtom m20634	= new A.StringAtom("javax.swing.JTable.removeRow", true);

		public static A.StringAtom z116643	= new A.StringAtom("java.awt.GridBagConstraints.NORTH", true);

		public static A.StringAtom z116663	= new A.StringAtom("java.awt.GridBagConstraints.WEST", true);

		public static A.StringAtom m13668	= new A.StringAtom("java.io.FileOutputStream.write", true);

		public static A.StringAtom m33214	= new A.StringAtom("java.security.SecureRandom.getSeed", true);
		public static A.StringAtom z16159	= new A.StringAtom("java.util.Random.nextBytes", true);

		public static A.StringAtom z1135	= new A.StringAtom("java.lang.Short.BYTES", true);

		public static A.StringAtom m7008	= new A.StringAtom("java.lang.Double.toHexString", true);
		public static A.StringAtom m10934	= new A.StringAtom("java.lang.Float.toHexString", true);

		public static A.StringAtom z115279	= new A.StringAtom("javax.swing.JSlider.setValue", true);

		public static A.StringAtom z115637	= new A.StringAtom("javax.swing.BoxLayout.showAppletWarning", true);

		public static A.StringAtom z14219	= new A.StringAtom("javax.swing.BorderFactory.createBevelBorder", true);
		public static A.StringAtom z15953	= new A.StringAtom("javax.swing.JViewport.setView", true);

		public static A.StringAtom z18769	= new A.StringAtom("javax.swing.WindowConstants.EXIT_ON_CLOSE", true);

		public static A.StringAtom z16541	= new A.StringAtom("java.net.URLEncoder.encode", true);
		public static A.StringAtom z115259	= new A.StringAtom("java.net.URLDecoder.decode", true);

		public static A.StringAtom z125945	= new A.StringAtom("java.awt.Frame.ABORT", true);
		public static A.StringAtom z129147	= new A.StringAtom("java.awt.Frame.ERROR", true);
		public static A.StringAtom z129739	= new A.StringAtom("java.awt.Frame.FLUSH", true);

		public static A.StringAtom m23170	= new A.StringAtom("javax.swing.JComponent.repaint", true);

		public static A.StringAtom z116713	= new A.StringAtom("java.awt.GridBagConstraints.FIRST_LINE_END", true);
		public static A.StringAtom z116703	= new A.StringAtom("java.awt.GridBagConstraints.FIRST_LINE_START", true);
		public static A.StringAtom z116693	= new A.StringAtom("java.awt.GridBagConstraints.HORIZONTAL", true);

		public static A.StringAtom m8234	= new A.StringAtom("javax.swing.JComboBox.getSelectedItem", true);
		public static A.StringAtom m12102	= new A.StringAtom("javax.swing.JComboBox.setSelectedItem", true);
		public static A.StringAtom m6414	= new A.StringAtom("javax.swing.JComboBox.setModel", true);
		public static A.StringAtom m6438	= new A.StringAtom("javax.swing.JComboBox.setEnabled", true);
		public static A.StringAtom m10174	= new A.StringAtom("javax.swing.JComboBox.setSelectedIndex", true);

		public static A.StringAtom z130743	= new A.StringAtom("java.awt.GraphicsDevice.TYPE_RASTER_SCREEN", true);

		public static A.StringAtom m2480	= new A.StringAtom("java.io.RandomAccessFile.close", true);

		public static A.StringAtom z123025	= new A.StringAtom("java.awt.event.ItemEvent.SELECTED", true);

		public static A.StringAtom z134551	= new A.StringAtom("javax.swing.JComponent.UNDEFINED_CONDITION", true);

		public static A.StringAtom z113297	= new A.StringAtom("java.util.Formatter.format", true);
		public static A.StringAtom m956	= new A.StringAtom("java.io.Console.format", true);
		public static A.StringAtom z18235	= new A.StringAtom("java.lang.String.format", true);
		public static A.StringAtom m20980	= new A.StringAtom("java.io.PrintStream.format", true);

		public static A.StringAtom z15341	= new A.StringAtom("javax.swing.ImageIcon.getImage", true);

		public static A.StringAtom z131011	= new A.StringAtom("java.io.PrintStream.println", true);

		public static A.StringAtom z11399	= new A.StringAtom("java.lang.Integer.SIZE", true);

		public static A.StringAtom m15912	= new A.StringAtom("java.net.Inet4Address.getAddress", true);

		public static A.StringAtom z129453	= new A.StringAtom("java.awt.FileDialog.setDirectory", true);

		public static A.StringAtom z14727	= new A.StringAtom("java.awt.Toolkit.getDefaultToolkit", true);

		public static A.StringAtom z121335	= new A.StringAtom("java.awt.Dimension.getWidth", true);

		public static A.StringAtom z123709	= new A.StringAtom("java.awt.Color.getRed", true);

		public static A.StringAtom z16813	= new A.StringAtom("java.awt.Component.getWidth", true);
		public static A.StringAtom z110537	= new A.StringAtom("java.awt.Window.getWidth", true);

		public static A.StringAtom z14139	= new A.StringAtom("javax.swing.KeyStroke.getKeyCode", true);
		public static A.StringAtom m14108;

		public static A.StringAtom z133923	= new A.StringAtom("java.awt.Toolkit.getScreenSize", true);

		public static A.StringAtom z118453	= new A.StringAtom("javax.swing.Box.createRigidArea", true);
		public static A.StringAtom m5306	= new A.StringAtom("javax.swing.JLabel.setHorizontalAlignment", true);
		public static A.StringAtom m930	= new A.StringAtom("javax.swing.JLabel.setLabelFor", true);
		public static A.StringAtom z120491	= new A.StringAtom("javax.swing.JLabel.setIconTextGap", true);
		public static A.StringAtom m12638	= new A.StringAtom("javax.swing.JLabel.setDisplayedMnemonic", true);
		public static A.StringAtom m23938	= new A.StringAtom("javax.swing.JLabel.setVerticalTextPosition", true);
		public static A.StringAtom m11914	= new A.StringAtom("javax.swing.JLabel.setText", true);

		public static A.StringAtom z123987	= new A.StringAtom("javax.swing.GroupLayout.PARALLEL", true);

		public static A.StringAtom z116533	= new A.StringAtom("java.awt.GridBagConstraints.CENTER", true);
		public static A.StringAtom z116543	= new A.StringAtom("java.awt.GridBagConstraints.NONE", true);
		public static A.StringAtom z116513	= new A.StringAtom("java.awt.GridBagConstraints.BASELINE_LEADING", true);
		public static A.StringAtom z116523	= new A.StringAtom("java.awt.GridBagConstraints.BASELINE_TRAILING", true);
		public static A.StringAtom z116573	= new A.StringAtom("java.awt.GridBagConstraints.NORTHEAST", true);
		public static A.StringAtom z118833	= new A.StringAtom("java.awt.GridBagConstraints.NORTHWEST", true);
		public static A.StringAtom z116553	= new A.StringAtom("java.awt.GridBagConstraints.EAST", true);

		public static A.StringAtom m5844	= new A.StringAtom("java.awt.Color.getHSBColor", true);
		public static A.StringAtom m1192	= new A.StringAtom("java.awt.Color.getColor", true);

		public static A.StringAtom z116593	= new A.StringAtom("java.awt.GridBagConstraints.SOUTH", true);
		public static A.StringAtom z116603	= new A.StringAtom("java.awt.GridBagConstraints.WEST", true);

		public static A.StringAtom m20674	= new A.StringAtom("javax.swing.JTable.setPreferredScrollableViewportSize", true);
		public static A.StringAtom m6680	= new A.StringAtom("javax.swing.JTable.setModel", true);
		public static A.StringAtom m258	= new A.StringAtom("javax.swing.JTable.setAutoResizeMode", true);

		public static A.StringAtom m27520	= new A.StringAtom("java.awt.Cursor.getPredefinedCursor", true);

		public static A.StringAtom m29254	= new A.StringAtom("javax.swing.LayoutStyle.ComponentPlacement.RELATED", true);

		public static A.StringAtom z127499	= new A.StringAtom("javax.swing.GroupLayout.SequentialGroup.addGap", true);

		public static A.StringAtom m29034	= new A.StringAtom("javax.swing.JInternalFrame.addInternalFrameListener", true);
		public static A.StringAtom m11876	= new A.StringAtom("javax.swing.JList.addListSelectionListener", true);

		public static A.StringAtom m9360	= new A.StringAtom("javax.swing.KeyStroke.getKeyStroke", true);

		public static A.StringAtom m27110	= new A.StringAtom("javax.swing.event.TableModelEvent.INSERT", true);
		public static A.StringAtom z15669	= new A.StringAtom("javax.swing.event.TableModelEvent.UPDATE", true);
		public static A.StringAtom m23028	= new A.StringAtom("javax.swing.event.TableModelEvent.DELETE", true);

		public static A.StringAtom m12182	= new A.StringAtom("java.text.Format.format", true);
		public static A.StringAtom z17579	= new A.StringAtom("java.text.NumberFormat.format", true);
		public static A.StringAtom m1428	= new A.StringAtom("java.text.MessageFormat.format", true);
		public static A.StringAtom z134515	= new A.StringAtom("java.text.SimpleDateFormat.format", true);
		public static A.StringAtom m8428	= new A.StringAtom("java.text.DateFormat.format", true);

		public static A.StringAtom z12919	= new A.StringAtom("java.awt.Toolkit.getScreenResolution", true);

		public static A.StringAtom z14861	= new A.StringAtom("javax.swing.JTable.setModel", true);
		public static A.StringAtom z16889	= new A.StringAtom("javax.swing.JPanel.setBackground", true);
		public static A.StringAtom z15201	= new A.StringAtom("javax.swing.JScrollPane.setBackground", true);
		public static A.StringAtom z122697	= new A.StringAtom("javax.swing.JTabbedPane.setBackground", true);
		public static A.StringAtom z117829	= new A.StringAtom("javax.swing.JScrollBar.setBackground", true);
		public static A.StringAtom z13929	= new A.StringAtom("javax.swing.JMenu.setBackground", true);
		public static A.StringAtom z118441	= new A.StringAtom("javax.swing.JCheckBoxMenuItem.setBackground", true);
		public static A.StringAtom m26768	= new A.StringAtom("javax.swing.JCheckBox.setBackground", true);
		public static A.StringAtom z112579	= new A.StringAtom("javax.swing.JFrame.setBackground", true);
		public static A.StringAtom m2024	= new A.StringAtom("javax.swing.SwingUtilities.invokeLater", true);
		public static A.StringAtom z134263	= new A.StringAtom("javax.swing.JOptionPane.showInputDialog", true);
		public static A.StringAtom m14862	= new A.StringAtom("javax.swing.JInternalFrame.setBackground", true);
		public static A.StringAtom z112103	= new A.StringAtom("javax.swing.JComboBox.setBackground", true);
		public static A.StringAtom m30244	= new A.StringAtom("javax.swing.GroupLayout.Alignment.CENTER", true);
		public static A.StringAtom z11747	= new A.StringAtom("javax.swing.JList.setBackground", true);
		public static A.StringAtom m10310	= new A.StringAtom("javax.swing.JSplitPane.setOneTouchExpandable", true);
		public static A.StringAtom m33846	= new A.StringAtom("javax.swing.JCheckBox.setOpaque", true);

		public static A.StringAtom z11665	= new A.StringAtom("java.awt.FileDialog.getDirectory", true);

		public static A.StringAtom z124317	= new A.StringAtom("java.awt.HeadlessException.getStackTrace", true);

		public static A.StringAtom z114527	= new A.StringAtom("java.awt.GraphicsEnvironment.isHeadless", true);

		public static A.StringAtom z134511	= new A.StringAtom("javax.swing.KeyStroke.getKeyStroke", true);

		public static A.StringAtom m15812	= new A.StringAtom("java.io.File.pathSeparator", true);
		public static A.StringAtom m15802	= new A.StringAtom("java.io.File.pathSeparatorChar", true);
		public static A.StringAtom m15832	= new A.StringAtom("java.io.File.separator", true);
		public static A.StringAtom m15822	= new A.StringAtom("java.io.File.separatorChar", true);
		public static A.StringAtom m15852	= new A.StringAtom("java.lang.Character.UnicodeBlock.BASIC_LATIN", true);
		public static A.StringAtom m15842	= new A.StringAtom("java.lang.Character.DECIMAL_DIGIT_NUMBER", true);

		public static A.StringAtom z134537	= new A.StringAtom("javax.swing.JMenuItem.setModel", true);

		public static A.StringAtom m15862	= new A.StringAtom("java.net.InetAddress.getByAddress", true);

		public static A.StringAtom m7540	= new A.StringAtom("java.lang.Thread.yield", true);

		public static A.StringAtom z12505	= new A.StringAtom("java.awt.Versioned.isCompatibleVersion", true);
		public static A.StringAtom z18963	= new A.StringAtom("java.lang.NumberFormatException.forInputString", true);

		public static A.StringAtom m12082	= new A.StringAtom("java.lang.Thread.sleep", true);

		public static A.StringAtom m30786	= new A.StringAtom("javax.swing.BorderFactory.createTitledBorder", true);
		public static A.StringAtom m9334	= new A.StringAtom("javax.swing.GroupLayout.createSequentialGroup", true);

		public static A.StringAtom z110895	= new A.StringAtom("javax.swing.CellRendererPane.add", true);

		public static A.StringAtom m32188	= new A.StringAtom("javax.swing.JTable.removeColumn", true);
		public static A.StringAtom z110373	= new A.StringAtom("javax.swing.JTable.setModel", true);
		public static A.StringAtom m32196	= new A.StringAtom("javax.swing.JTable.setAutoResizeMode", true);

		public static A.StringAtom z129305	= new A.StringAtom("java.awt.Dialog.ModalityType.APPLICATION_MODAL", true);

		public static A.StringAtom z133979	= new A.StringAtom("javax.swing.LayoutStyle.ComponentPlacement.RELATED", true);

		public static A.StringAtom m31228	= new A.StringAtom("javax.swing.event.DocumentEvent.EventType.INSERT", true);
		public static A.StringAtom z114267	= new A.StringAtom("javax.swing.event.DocumentEvent.EventType.REMOVE", true);

		public static A.StringAtom m132	= new A.StringAtom("java.lang.Double.valueOf", true);
		public static A.StringAtom m192	= new A.StringAtom("java.lang.Byte.valueOf", true);
		public static A.StringAtom m32074	= new A.StringAtom("java.lang.Long.valueOf", true);
		public static A.StringAtom z120899	= new A.StringAtom("java.lang.Character.valueOf", true);
		public static A.IntegerAtom z11743	= new A.IntegerAtom(-2078896878);
		public static A.StringAtom m3844	= new A.StringAtom("java.lang.Integer.valueOf", true);
		public static A.StringAtom m22676	= new A.StringAtom("java.lang.Float.valueOf", true);
		public static A.StringAtom m21552	= new A.StringAtom("java.lang.Short.valueOf", true);

		public static A.StringAtom m10662	= new A.StringAtom("javax.swing.JComponent.setToolTipText", true);

		public static A.StringAtom m6586	= new A.StringAtom("javax.swing.JTable.setDefaultRenderer", true);

		public static A.StringAtom m24916	= new A.StringAtom("java.lang.Character.UnicodeBlock.of", true);

		public static A.StringAtom z15305	= new A.StringAtom("javax.swing.JOptionPane.showConfirmDialog", true);
		public static A.StringAtom m8356	= new A.StringAtom("javax.swing.JOptionPane.showOptionDialog", true);
		public static A.StringAtom z14421	= new A.StringAtom("javax.swing.JOptionPane.showInternalInputDialog", true);
		public static A.StringAtom m20774	= new A.StringAtom("javax.swing.JOptionPane.showMessageDialog", true);
		public static A.StringAtom z14205	= new A.StringAtom("javax.swing.JOptionPane.showInputDialog", true);
		public static A.StringAtom m27400	= new A.StringAtom("javax.swing.JOptionPane.showInternalMessageDialog", true);
		public static A.StringAtom z117479	= new A.StringAtom("javax.swing.JOptionPane.showInternalConfirmDialog", true);

		public static A.StringAtom z112639	= new A.StringAtom("javax.swing.UIManager.put", true);

		public static A.StringAtom z130953	= new A.StringAtom("javax.swing.event.TableModelEvent.ALL_COLUMNS", true);

		public static A.StringAtom m17274	= new A.StringAtom("javax.swing.JTable.addColumn", true);

		public static A.StringAtom z130787	= new A.StringAtom("javax.swing.JSplitPane.RIGHT", true);

		public static A.StringAtom z120857	= new A.StringAtom("javax.swing.GroupLayout.DEFAULT_SIZE", true);

		public static A.StringAtom z116673	= new A.StringAtom("java.awt.GridBagConstraints.PAGE_START", true);
		public static A.StringAtom z116613	= new A.StringAtom("java.awt.GridBagConstraints.LINE_START", true);
		public static A.StringAtom z116503	= new A.StringAtom("javax.swing.GroupLayout.PREFERRED_SIZE", true);

		public static A.StringAtom z132667	= new A.StringAtom("javax.imageio.ImageIO.read", true);

		public static A.StringAtom m5860	= new A.StringAtom("java.lang.Number.toString", true);

		public static A.StringAtom z131829	= new A.StringAtom("javax.swing.KeyStroke.getKeyStroke", true);

		public static A.StringAtom m5706	= new A.StringAtom("java.lang.Object.getClass", true);

		public static A.StringAtom z116683	= new A.StringAtom("java.awt.GridBagConstraints.REMAINDER", true);

		public static A.StringAtom m2546	= new A.StringAtom("javax.swing.table.TableColumn.setMinWidth", true);

		public static A.StringAtom z127971	= new A.StringAtom("javax.swing.table.TableColumn.setPreferredWidth", true);

		public static A.StringAtom z116733	= new A.StringAtom("java.awt.GridBagConstraints.RELATIVE", true);

		public static A.StringAtom m14458	= new A.StringAtom("javax.swing.SwingUtilities.updateComponentTreeUI", true);

		public static A.StringAtom z14659	= new A.StringAtom("javax.swing.text.DefaultFormatter.valueToString", true);

		public static A.StringAtom m2034	= new A.StringAtom("javax.swing.JLayeredPane.setLayout", true);

		public static A.StringAtom z116445	= new A.StringAtom("javax.swing.JOptionPane.setMessage", true);

		public static A.StringAtom m11488	= new A.StringAtom("javax.swing.JTextPane.setContentType", true);

		public static A.StringAtom z111901	= new A.StringAtom("java.awt.Color.RED", true);
		public static A.StringAtom z129723	= new A.StringAtom("java.awt.Color.BLUE", true);
		public static A.StringAtom z130769	= new A.StringAtom("java.awt.Color.GREEN", true);

		public static A.StringAtom m2044	= new A.StringAtom("javax.swing.JPanel.setLayout", true);

		public static A.StringAtom z130305	= new A.StringAtom("javax.swing.BorderFactory.createLineBorder", true);

		public static A.StringAtom z118803	= new A.StringAtom("javax.swing.UIManager.getInstalledLookAndFeels", true);

		public static A.StringAtom z14739	= new A.StringAtom("javax.swing.JOptionPane.getRootFrame", true);

		public static A.StringAtom m5462	= new A.StringAtom("javax.xml.parsers.DocumentBuilderFactory.newInstance", true);
		public static A.StringAtom z15549	= new A.StringAtom("javax.xml.parsers.DocumentBuilder.parse", true);

		public static A.StringAtom m34508	= new A.StringAtom("javax.swing.event.TableModelEvent.COLUMN_WIDTH_PROPERTY", true);
		public static A.StringAtom m254	= new A.StringAtom("javax.swing.JTable.PrintMode.FIT_WIDTH", true);

		public static A.StringAtom m6200	= new A.StringAtom("javax.swing.JButton.setBackground", true);

		public static A.StringAtom z18481	= new A.StringAtom("javax.swing.plaf.nimbus.NimbusLookAndFeel.setCurrentTheme", true);

		public static A.StringAtom z12123	= new A.StringAtom("java.nio.charset.Charset.forName", true);

		public static A.StringAtom m30010	= new A.StringAtom("javax.swing.KeyStroke.getKeyCode", true);

		public static A.StringAtom z114743	= new A.StringAtom("javax.swing.plaf.nimbus.AbstractRegionPainter.PaintContext.CacheMode.NO_CACHING", true);

		public static A.StringAtom m22642	= new A.StringAtom("javax.swing.event.ListSelectionEvent.VALID_BITS", true);

		public static A.StringAtom z130441	= new A.StringAtom("java.awt.Dialog.ModalityType.DOCUMENT_MODAL", true);

		public static A.StringAtom z115579	= new A.StringAtom("javax.sound.sampled.FloatControl.Type.VOLUME", true);

		public static A.StringAtom m33510	= new A.StringAtom("javax.sound.sampled.AudioSystem.getMixer", true);

		public static A.StringAtom m15738	= new A.StringAtom("java.io.File.separatorChar", true);
		public static A.StringAtom z1173	= new A.StringAtom("java.lang.Character.BYTES", true);

		public static A.StringAtom m8964	= new A.StringAtom("java.lang.Byte.parseByte", true);
		public static A.StringAtom m4776	= new A.StringAtom("java.lang.Short.parseShort", true);

		public static A.StringAtom z16093	= new A.StringAtom("java.lang.Thread.currentThread", true);

		public static A.StringAtom m3572	= new A.StringAtom("java.awt.Dialog.ModalExclusionType.APPLICATION_EXCLUDE", true);

		public static A.StringAtom m11482	= new A.StringAtom("java.lang.OutOfMemoryError.getCause", true);

		public static A.StringAtom z130935	= new A.StringAtom("java.awt.KeyboardFocusManager.getCurrentKeyboardFocusManager", true);

		public static A.StringAtom z132039	= new A.StringAtom("java.awt.Font.Font", true);

		public static A.StringAtom m9680	= new A.StringAtom("javax.swing.JComponent.setFocusable", true);

		public static A.StringAtom z1169	= new A.StringAtom("java.lang.Long.BYTES", true);
		public static A.StringAtom m14194	= new A.StringAtom("java.lang.Double.BYTES", true);
		public static A.StringAtom z12605	= new A.StringAtom("java.lang.Integer.BYTES", true);
		public static A.StringAtom m18818	= new A.StringAtom("java.lang.Float.BYTES", true);

		public static A.StringAtom m30524	= new A.StringAtom("javax.swing.JOptionPane.YES_NO_CANCEL_OPTION", true);

		public static A.StringAtom z130507	= new A.StringAtom("java.lang.ClassValue.get", true);

		public static A.StringAtom m23018	= new A.StringAtom("javax.swing.JComponent.getInsets", true);

		public static A.StringAtom m34262	= new A.StringAtom("javax.swing.text.JTextComponent.setText", true);

		public static A.StringAtom m1664	= new A.StringAtom("javax.swing.KeyStroke.getKeyCode", true);

		public static A.StringAtom m29650	= new A.StringAtom("java.awt.Dialog.ModalExclusionType.TOOLKIT_EXCLUDE", true);

		public static A.StringAtom z114239	= new A.StringAtom("java.awt.Component.CENTER_ALIGNMENT", true);

		public static A.StringAtom m30400	= new A.StringAtom("javax.swing.JFileChooser.APPROVE_OPTION", true);

		public static A.StringAtom z1133	= new A.StringAtom("java.lang.Float.BYTES", true);

		public static A.StringAtom m19330	= new A.StringAtom("java.awt.Dialog.ModalityType.MODELESS", true);

		public static A.StringAtom m15424	= new A.StringAtom("java.util.ArrayList.add", true);
		public static A.StringAtom z11825	= new A.StringAtom("java.util.Collections.sort", true);
		public static A.StringAtom m4634	= new A.StringAtom("javax.swing.table.DefaultTableModel.setColumnCount", true);
		public static A.StringAtom z116077	= new A.StringAtom("java.io.File.listFiles", true);
		public static A.StringAtom m30046	= new A.StringAtom("javax.swing.SwingUtilities.invokeAndWait", true);
		public static A.StringAtom m3004	= new A.StringAtom("javax.swing.LookAndFeel.isSupportedLookAndFeel", true);

		public static A.StringAtom z17565	= new A.StringAtom("javax.swing.text.TextAction.getTextComponent", true);

		public static A.StringAtom z120775	= new A.StringAtom("java.awt.event.MouseWheelEvent.getWheelRotation", true);

		public static A.StringAtom m1780	= new A.StringAtom("javax.swing.KeyStroke.getKeyStroke", true);

		public static A.StringAtom z111889	= new A.StringAtom("java.awt.Color.BLACK", true);

		public static A.StringAtom z133349	= new A.StringAtom("javax.swing.JPanel.J2DPrintTest", true);

		public static A.StringAtom z114747	= new A.StringAtom("javax.swing.plaf.nimbus.AbstractRegionPainter.PaintContext.CacheMode.FIXED_SIZES", true);

		public static A.StringAtom z125883	= new A.StringAtom("javax.swing.JScrollBar.IncrementType.POSITIVE_INCREMENT", true);
		public static A.StringAtom z11757	= new A.StringAtom("javax.swing.JScrollBar.IncrementType.NEGATIVE_INCREMENT", true);
		public static A.StringAtom m15668	= new A.StringAtom("javax.swing.JScrollBar.IncrementType.DECREMENT_LESS", true);

		public static A.StringAtom z114427	= new A.StringAtom("javax.swing.JSlider.addChangeListener", true);
		public static A.StringAtom m252	= new A.StringAtom("javax.swing.JProgressBar.addChangeListener", true);
		public static A.StringAtom m17294	= new A.StringAtom("javax.swing.GroupLayout.Alignment.TRAILING", true);

		public static A.StringAtom z120909	= new A.StringAtom("java.awt.Color.white", true);

		public static A.StringAtom m33002	= new A.StringAtom("javax.xml.xpath.XPathConstants.NODE", true);
		public static A.StringAtom m18368	= new A.StringAtom("javax.xml.xpath.XPathConstants.NODESET", true);

		public static A.StringAtom m34334	= new A.StringAtom("javax.swing.JSplitPane.addPropertyChangeListener", true);

		public static A.StringAtom z119757	= new A.StringAtom("javax.swing.JSlider.setOrientation", true);
		public static A.StringAtom z121729	= new A.StringAtom("javax.swing.JSlider.setPreferredSize", true);
		public static A.StringAtom z122637	= new A.StringAtom("javax.swing.JSlider.setMaximumSize", true);
		public static A.StringAtom z114477	= new A.StringAtom("javax.swing.JSlider.setMinimum", true);
		public static A.StringAtom z115615	= new A.StringAtom("javax.swing.JSlider.setMajorTickSpacing", true);
		public static A.StringAtom z125885	= new A.StringAtom("javax.swing.JSlider.setEnabled", true);
		public static A.StringAtom m14476	= new A.StringAtom("javax.swing.JSlider.setMaximum", true);
		public static A.StringAtom z110105	= new A.StringAtom("javax.swing.JSlider.setPaintLabels", true);
		public static A.StringAtom z127645	= new A.StringAtom("javax.swing.JSlider.setPaintTicks", true);
		public static A.StringAtom z122871	= new A.StringAtom("javax.swing.JSlider.setValue", true);
		public static A.StringAtom m32230	= new A.StringAtom("javax.swing.JSlider.setSnapToTicks", true);
		public static A.StringAtom z134005	= new A.StringAtom("javax.swing.JSlider.setMinorTickSpacing", true);

		public static A.StringAtom m4924	= new A.StringAtom("DocFlavor.INPUT_STREAM.GIF", true);
		public static A.StringAtom m6458	= new A.StringAtom("DocFlavor.URL.GIF", true);
		public static A.StringAtom m34492	= new A.StringAtom("DocFlavor.BYTE_ARRAY.GIF", true);

		public static A.StringAtom z111855	= new A.StringAtom("java.lang.Thread.State.RUNNABLE", true);

		public static A.StringAtom z119373	= new A.StringAtom("javax.swing.JList.setSelectedValue", true);

		public static A.StringAtom z111481	= new A.StringAtom("javax.swing.JFrame.setVisible", true);
		public static A.StringAtom z132625	= new A.StringAtom("javax.swing.JFrame.setDefaultCloseOperation", true);
		public static A.StringAtom z130193	= new A.StringAtom("javax.swing.JFrame.setLocationRelativeTo", true);

		public static A.StringAtom m17094	= new A.StringAtom("javax.sound.sampled.FloatControl.Type.PAN", true);
		public static A.StringAtom m22832	= new A.StringAtom("javax.sound.sampled.FloatControl.Type.MASTER_GAIN", true);

		public static A.StringAtom m1118	= new A.StringAtom("java.lang.Thread.StackTraceElement.toString", true);

		public static A.StringAtom m17264	= new A.StringAtom("javax.swing.WindowConstants.DISPOSE_ON_CLOSE", true);
		public static A.StringAtom m21200	= new A.StringAtom("javax.swing.WindowConstants.DO_NOTHING_ON_CLOSE", true);

		public static A.StringAtom z132037	= new A.StringAtom("javax.swing.text.StyleConstants.Bold", true);
		public static A.StringAtom m5340	= new A.StringAtom("javax.swing.text.StyleConstants.BidiLevel", true);
		public static A.StringAtom z110987	= new A.StringAtom("javax.swing.text.StyleConstants.Italic", true);
		public static A.StringAtom z1667	= new A.StringAtom("javax.swing.text.StyleConstants.Size", true);
		public static A.StringAtom m10208	= new A.StringAtom("javax.swing.text.StyleConstants.FontFamily", true);
		public static A.StringAtom m5496	= new A.StringAtom("javax.swing.text.StyleConstants.Background", true);
		public static A.StringAtom m4140	= new A.StringAtom("javax.swing.text.StyleConstants.StrikeThrough", true);
		public static A.StringAtom m17064	= new A.StringAtom("javax.swing.text.StyleConstants.Underline", true);
		public static A.StringAtom m5266	= new A.StringAtom("javax.swing.text.StyleConstants.FontSize", true);
		public static A.StringAtom m6304	= new A.StringAtom("javax.swing.text.StyleConstants.Foreground", true);

		public static A.StringAtom z123017	= new A.StringAtom("java.awt.EventQueue.isDispatchThread", true);

		public static A.StringAtom m18330	= new A.StringAtom("java.awt.Font.PLAIN", true);
		public static A.StringAtom m12144	= new A.StringAtom("java.awt.Font.BOLD", true);

		public static A.StringAtom z11843	= new A.StringAtom("java.awt.BorderLayout.PAGE_START", true);
		public static A.StringAtom m5618	= new A.StringAtom("java.awt.BorderLayout.CENTER", true);

		public static A.StringAtom z121893	= new A.StringAtom("java.io.File.isAbsolute", true);
		public static A.StringAtom z123985	= new A.StringAtom("java.io.File.getAbsolutePath", true);

		public static A.StringAtom m19446	= new A.StringAtom("java.awt.Font.CENTER_BASELINE", true);

		public static A.StringAtom m23254	= new A.StringAtom("java.awt.Component.BOTTOM_ALIGNMENT", true);

		public static A.StringAtom z11577	= new A.StringAtom("java.awt.Component.CENTER_ALIGNMENT", true);

		public static A.StringAtom m13812	= new A.StringAtom("java.awt.FileDialog.getFile", true);

		public static A.StringAtom m5656	= new A.StringAtom("java.awt.BorderLayout.NORTH", true);
		public static A.StringAtom m5006	= new A.StringAtom("java.awt.BorderLayout.SOUTH", true);
		public static A.StringAtom m14914	= new A.StringAtom("java.awt.BorderLayout.WEST", true);

		public static A.StringAtom z130113	= new A.StringAtom("java.awt.Color.getGraySCale", true);

		public static A.StringAtom z19053	= new A.StringAtom("java.awt.event.InputEvent.getWhen", true);

		public static A.StringAtom z11473	= new A.StringAtom("java.awt.event.KeyEvent.VK_ESCAPE", true);
		public static A.StringAtom z112309	= new A.StringAtom("java.awt.event.KeyEvent.VK_LEFT", true);
		public static A.StringAtom z14799	= new A.StringAtom("java.awt.event.KeyEvent.VK_RIGHT", true);

		public static A.StringAtom m21328	= new A.StringAtom("javax.swing.UnsupportedLookAndFeelException.getMessage", true);

		public static A.StringAtom z16565	= new A.StringAtom("java.lang.System.getProperty", true);
		public static A.StringAtom m10908	= new A.StringAtom("java.lang.System.exit", true);

		public static A.StringAtom z14809	= new A.StringAtom("java.lang.NullPointerException.getCause", true);

		public static A.StringAtom z134595	= new A.StringAtom("javax.swing.KeyStroke.getKeyStroke", true);

		public static A.StringAtom z16919	= new A.StringAtom("javax.swing.LayoutStyle.ComponentPlacement.UNRELATED", true);

		public static A.StringAtom m27308	= new A.StringAtom("javax.sound.sampled.FloatControl.Type.BALANCE", true);

		public static A.StringAtom m952	= new A.StringAtom("java.awt.KeyboardFocusManager.getCurrentKeyboardFocusManager", true);

		public static A.StringAtom m3864	= new A.StringAtom("java.awt.event.KeyEvent.getKeyCode", true);

		public static A.StringAtom z112617	= new A.StringAtom("java.awt.Cursor.getType", true);

		public static A.StringAtom z118713	= new A.StringAtom("java.awt.Cursor.getPredefinedCursor", true);

		public static A.StringAtom m892	= new A.StringAtom("javax.swing.plaf.nimbus.NimbusLookAndFeel", true);

		public static A.StringAtom z16505	= new A.StringAtom("java.awt.event.MouseEvent.getButton", true);

		public static A.StringAtom z14841	= new A.StringAtom("javax.swing.JFileChooser.setDialogTitle", true);

		public static A.StringAtom z134277	= new A.StringAtom("javax.swing.JOptionPane.showConfirmDialog", true);
		public static A.StringAtom z117795	= new A.StringAtom("javax.swing.JOptionPane.showOptionDialog", true);
		public static A.StringAtom z116623	= new A.StringAtom("javax.swing.JOptionPane.showMessageDialog", true);

		public static A.StringAtom m1456	= new A.StringAtom("javax.swing.JFrame.setLookAndFeel", true);

		public static A.StringAtom z18429	= new A.StringAtom("javax.swing.BoxLayout.getLayoutAlignmentX", true);

		public static A.StringAtom z121793	= new A.StringAtom("javax.swing.BorderFactory.createLoweredBevelBorder", true);
		public static A.StringAtom m16146	= new A.StringAtom("javax.swing.BorderFactory.createRaisedBevelBorder", true);

		public static A.StringAtom z110151	= new A.StringAtom("java.util.concurrent.TimeUnit.SECONDS", true);

		public static A.StringAtom z11805	= new A.StringAtom("java.util.Scanner.hasNextLine", true);
		public static A.StringAtom m21330	= new A.StringAtom("java.util.Scanner.nextLine", true);

		public static A.StringAtom z12757	= new A.StringAtom("java.awt.Dialog.setTitle", true);
		public static A.StringAtom z115039	= new A.StringAtom("java.awt.Window.setBackground", true);
		public static A.StringAtom m11926	= new A.StringAtom("java.awt.Dialog.setSize", true);
		public static A.StringAtom z14671	= new A.StringAtom("java.awt.Dialog.setVisible", true);
		public static A.StringAtom z112183	= new A.StringAtom("java.awt.Dialog.setLayout", true);
		public static A.StringAtom z14853	= new A.StringAtom("java.awt.Window.setModalityType", true);
		public static A.StringAtom m7220	= new A.StringAtom("java.awt.Dialog.setDefaultCloseOperation", true);
		public static A.StringAtom m30336	= new A.StringAtom("java.awt.Dialog.setLocationRelativeTo", true);
		public static A.StringAtom m4726	= new A.StringAtom("java.awt.Dialog.pack", true);

		public static A.StringAtom z16683	= new A.StringAtom("java.awt.Point.getX", true);

		public static A.StringAtom z113	= new A.StringAtom("java.awt.Component.getHeight", true);
		public static A.StringAtom z124085	= new A.StringAtom("java.awt.Rectangle.getHeight", true);

		public static A.StringAtom z12947	= new A.StringAtom("javax.swing.BorderFactory.createEmptyBorder", true);

		public static A.StringAtom m1414	= new A.StringAtom("javax.swing.JCheckBox.addItemListener", true);
		public static A.StringAtom m6212	= new A.StringAtom("javax.swing.JCheckBox.setSelected", true);

		public static A.StringAtom z14685	= new A.StringAtom("javax.swing.BoxLayout.PAGE_AXIS", true);

		public static A.StringAtom m6904	= new A.StringAtom("java.io.PrintStream.println", true);

		public static A.StringAtom m17334	= new A.StringAtom("javax.swing.filechooser.FileFilter.accept", true);

		public static A.StringAtom m3848	= new A.StringAtom("javax.swing.text.Document.getLength", true);

		public static A.StringAtom z16497	= new A.StringAtom("java.awt.event.MouseEvent.getX", true);

		public static A.StringAtom m5992	= new A.StringAtom("java.awt.event.KeyEvent.getKeyChar", true);

		public static A.StringAtom z11475	= new A.StringAtom("java.awt.event.KeyEvent.CHAR_UNDEFINED", true);

		public static A.StringAtom m9844	= new A.StringAtom("java.awt.event.MouseEvent.getSource", true);

		public static A.StringAtom z16495	= new A.StringAtom("javax.swing.SwingUtilities.convertPointToScreen", true);

		public static A.StringAtom m30756	= new A.StringAtom("org.w3c.dom.Element.getAttribute", true);

		public static A.StringAtom m2588	= new A.StringAtom("javax.swing.JMenuItem.setIcon", true);

		public static A.StringAtom z116435	= new A.StringAtom("javax.swing.JOptionPane.getInputValue", true);

		public static A.StringAtom m18412	= new A.StringAtom("javax.swing.JMenuItem.setText", true);

		public static A.StringAtom m6102	= new A.StringAtom("javax.swing.JMenuItem.setEnabled", true);
		public static A.StringAtom m7260	= new A.StringAtom("javax.swing.JMenuItem.setSelected", true);

		public static A.StringAtom z112019	= new A.StringAtom("java.awt.event.MouseAdapter.MouseClicked", true);

		public static A.StringAtom m12030	= new A.StringAtom("javax.swing.event.InternalFrameAdapter.internalFrameActivated", true);

		public static A.StringAtom z129601	= new A.StringAtom("javax.swing.tree.TreePath.getLastPathComponent", true);

		public static A.StringAtom z117441	= new A.StringAtom("java.awt.AlphaComposite.getInstance", true);

		public static A.StringAtom z122639	= new A.StringAtom("javax.swing.plaf.nimbus.AbstractRegionPainter.PaintContext.CacheMode.NO_CACHING", true);

		public static A.StringAtom m6444	= new A.StringAtom("javax.swing.JComboBox.setSelectedItem", true);

		public static A.StringAtom m11818	= new A.StringAtom("javax.swing.JComboBox.setEnabled", true);

		public static A.StringAtom m2478	= new A.StringAtom("javax.swing.JTable.setRowHeight", true);
		public static A.StringAtom m32000	= new A.StringAtom("javax.swing.JTable.setAutoResizeMode", true);

		public static A.StringAtom m220	= new A.StringAtom("javax.swing.JTable.AUTO_RESIZE_ALL_COLUMNS", true);

		public static A.StringAtom m12552	= new A.StringAtom("java.lang.reflect.Field.get", true);

		public static A.StringAtom z112731	= new A.StringAtom("org.w3c.dom.Element.getFirstChild", true);
		public static A.StringAtom m4898	= new A.StringAtom("org.w3c.dom.Element.getLastChild", true);
		public static A.StringAtom m23360	= new A.StringAtom("org.w3c.dom.Element.getNextSibling", true);
		public static A.StringAtom z112899	= new A.StringAtom("org.w3c.dom.Element.getPreviousSibling", true);
		public static A.StringAtom m5886	= new A.StringAtom("org.w3c.dom.Document.getDocumentElement", true);

		public static A.StringAtom z16091	= new A.StringAtom("java.awt.event.MouseEvent.getPoint", true);

		public static A.StringAtom z116583	= new A.StringAtom("java.awt.GridBagConstraints.VERTICAL", true);

		public static A.StringAtom z16009	= new A.StringAtom("java.awt.GridBagConstraints.NORTHEAST", true);

		public static A.StringAtom z13697	= new A.StringAtom("java.awt.GridBagConstraints.NORTHWEST", true);

		public static A.StringAtom m5842	= new A.StringAtom("javax.swing.SwingUtilities.invokeLater", true);

		public static A.StringAtom z130173	= new A.StringAtom("javax.xml.xpath.XPathFactory.newInstance", true);

		public static A.StringAtom z17035	= new A.StringAtom("javax.xml.xpath.XPathConstants.DOM_OBJECT_MODEL", true);

		public static A.StringAtom z15325	= new A.StringAtom("org.w3c.dom.NamedNodeMap.item", true);
		public static A.StringAtom z14647	= new A.StringAtom("org.w3c.dom.Node.getNodeType", true);

		public static A.StringAtom m34880	= new A.StringAtom("org.w3c.dom.Document.createTextNode", true);
		public static A.StringAtom m12172	= new A.StringAtom("org.w3c.dom.Document.createElement", true);

		public static A.StringAtom m21766	= new A.StringAtom("javax.xml.transform.dom.DOMSource.DOMSource", true);
		public static A.StringAtom z17181	= new A.StringAtom("javax.xml.transform.stream.StreamResult.StreamResult", true);

		public static A.StringAtom z16383	= new A.StringAtom("javax.xml.transform.TransformerFactory.newInstance", true);

		public static A.StringAtom z115017	= new A.StringAtom("javax.swing.ButtonGroup.add", true);

		public static A.StringAtom m22758	= new A.StringAtom("java.lang.String.COMPARATOR", true);

		public static A.StringAtom m26726	= new A.StringAtom("javax.swing.UIManager.getDefaults", true);
		public static A.StringAtom m11982	= new A.StringAtom("javax.swing.UIManager.getIcon", true);
		public static A.StringAtom m33952	= new A.StringAtom("javax.swing.UIManager.addPropertyChangeListener", true);
		public static A.StringAtom z111353	= new A.StringAtom("javax.swing.UIManager.getColor", true);
		public static A.StringAtom m4370	= new A.StringAtom("javax.swing.UIManager.getLookAndFeel", true);

		public static A.StringAtom z13853	= new A.StringAtom("javax.swing.SwingUtilities.isEventDispatchThread", true);
		public static A.StringAtom m6934	= new A.StringAtom("javax.swing.SwingUtilities.getWindowAncestor", true);

		public static A.StringAtom z116931	= new A.StringAtom("javax.swing.JMenuItem.setMnemonic", true);
		public static A.StringAtom z133965;
		public static A.StringAtom m16832	= new A.StringAtom("javax.swing.JMenu.setMnemonic", true);

		public static A.StringAtom m20772;
		public static A.StringAtom m6756;
		public static A.StringAtom z134623;
		public static A.StringAtom m32568;
		public static A.StringAtom z116997;
		public static A.StringAtom z12823;
		public static A.StringAtom z16281;
		public static A.StringAtom z116921;
		public static A.StringAtom z123301;
		public static A.StringAtom m4774;
		public static A.StringAtom z114475;
		public static A.StringAtom z113813;
		public static A.StringAtom z128987;
		public static A.StringAtom m12808;
		public static A.StringAtom z110355;
		public static A.StringAtom z120485;
		public static A.StringAtom z110711;
		public static A.StringAtom m7646;
		public static A.StringAtom m12042;
		public static A.StringAtom m15484;
		public static A.StringAtom z17261;
		public static A.StringAtom z133003;
		public static A.StringAtom m4764;
		public static A.StringAtom z118727;
		public static A.StringAtom z15309;
		public static A.StringAtom m34624;
		public static A.StringAtom m23710;
		public static A.StringAtom m17244;
		public static A.StringAtom m17818;
		public static A.StringAtom z133883;
		public static A.StringAtom m22644;
		public static A.StringAtom m14876;
		public static A.StringAtom z16549;
		public static A.StringAtom m4740;
		public static A.StringAtom m13446;
		public static A.StringAtom z129443;
		public static A.StringAtom m6684;
		public static A.StringAtom m28000;
		public static A.StringAtom z117431;
		public static A.StringAtom z130553;
		public static A.StringAtom z15097;
		public static A.StringAtom m4752;
		public static A.StringAtom m11900;
		public static A.StringAtom m12298;
		public static A.StringAtom z127445;
		public static A.StringAtom m32148;
		public static A.StringAtom z13571;
		public static A.StringAtom m10644;
		public static A.StringAtom m23510;
		public static A.StringAtom z114513;
		public static A.StringAtom m14428;
		public static A.StringAtom z132985;
		public static A.StringAtom m21184;
		public static A.StringAtom m6404;
		public static A.StringAtom z110865;
		public static A.StringAtom z133199;
		public static A.StringAtom m2836;
		public static A.StringAtom z111817;
		public static A.StringAtom z1951;
		public static A.StringAtom m7180;
		public static A.StringAtom m8532;
		public static A.StringAtom m15104;
		public static A.StringAtom z15925;
		public static A.StringAtom z16305;
		public static A.StringAtom m152;
		public static A.StringAtom m22908;
		public static A.StringAtom z127497;
		public static A.StringAtom m6490;
		public static A.StringAtom m19490;
		public static A.StringAtom z134513;
		public static A.StringAtom z17647;
		public static A.StringAtom z115269;
		public static A.StringAtom m21334;
		public static A.StringAtom z129335;
		public static A.StringAtom m30702;
		public static A.StringAtom m21740;
		public static A.StringAtom z12655;
		public static A.StringAtom z121111;
		public static A.StringAtom z114509;
		public static A.StringAtom m12320;
		public static A.StringAtom m6534;
		public static A.StringAtom m33448;
		public static A.StringAtom z130729;
		public static A.StringAtom m6828;
		public static A.StringAtom z14829;
		public static A.StringAtom z116463;
		public static A.StringAtom m24002;
		public static A.StringAtom z12931;
		public static A.StringAtom z15643;
		public static A.StringAtom m13956;
		public static A.StringAtom z16829;
		public static A.StringAtom z115559;
		public static A.StringAtom z14819;
		public static A.StringAtom z17303;
		public static A.StringAtom m10118;
		public static A.StringAtom m21896;
		public static A.StringAtom m5020;
		public static A.StringAtom z111791;
		public static A.StringAtom m30784;
		public static A.StringAtom m12678;
		public static A.StringAtom z16165;
		public static A.StringAtom z116375;
		public static A.StringAtom m26282;
		public static A.StringAtom z114839;
		public static A.StringAtom z129073;
		public static A.StringAtom m23016;
		public static A.StringAtom z16443;
		public static A.StringAtom m22640;
		public static A.StringAtom m2224;
		public static A.StringAtom m28304;
		public static A.StringAtom m33686;
		public static A.StringAtom z120463;
		public static A.StringAtom z111877;
		public static A.StringAtom z112131;
		public static A.StringAtom z116385;
		public static A.StringAtom z127927;
		public static A.StringAtom z130123;
		public static A.StringAtom m14742;
		public static A.StringAtom m29090;
		public static A.StringAtom z122675;
		public static A.StringAtom m31218;
		public static A.StringAtom z129611;
		public static A.StringAtom m17114;
		public static A.StringAtom m2438;
		public static A.StringAtom m8856;
		public static A.StringAtom z11979;
		public static A.StringAtom z134625;
		public static A.StringAtom z13845;
		public static A.StringAtom z112605;
		public static A.StringAtom m4646;
		public static A.StringAtom m9904;
		public static A.StringAtom m9708;
		public static A.StringAtom m4630;
		public static A.StringAtom z116415;
		public static A.StringAtom m34514;
		public static A.StringAtom m3698;
		public static A.StringAtom m10598;
		public static A.StringAtom z129687;
		public static A.StringAtom m23026;
		public static A.StringAtom m11912;
		public static A.StringAtom m30460;
		public static A.StringAtom m11338;
		public static A.StringAtom z116037;
		public static A.StringAtom z128159;
		public static A.StringAtom m1398;
		public static A.StringAtom z132231;
		public static A.StringAtom m20750;
		public static A.StringAtom z131347;
		public static A.StringAtom m11366;
		public static A.StringAtom z115249;
		public static A.StringAtom z1193;
		public static A.StringAtom m7442;
		public static A.StringAtom m21372;
		public static A.StringAtom m33746;
		public static A.StringAtom z130357;
		public static A.StringAtom m17622;
		public static A.StringAtom z17009;
		public static A.StringAtom z115655;
		public static A.StringAtom m19388;
		public static A.StringAtom m21332;
		public static A.StringAtom z117499;
		public static A.StringAtom z1303;
		public static A.StringAtom z1931;
		public static A.StringAtom m4632;
		public static A.StringAtom m14604;
		public static A.StringAtom m29468;
		public static A.StringAtom z14881;
		public static A.StringAtom z127943;
		public static A.StringAtom m31060;
		public static A.StringAtom m17164;
		public static A.StringAtom m20492;
		public static A.StringAtom z130315;
		public static A.StringAtom z113725;
		public static A.StringAtom z116087;
		public static A.StringAtom z114849;
		public static A.StringAtom m31198;
		public static A.StringAtom m29926;
		public static A.StringAtom z15535;
		public static A.StringAtom z193;
		public static A.StringAtom m31900;
		public static A.StringAtom m29756;
		public static A.StringAtom m12758;
		public static A.StringAtom m6394;
		public static A.StringAtom m32178;
		public static A.StringAtom z14673;
		public static A.StringAtom m6970;
		public static A.StringAtom z124703;
		public static A.StringAtom m1690;
		public static A.StringAtom z118743;
		public static A.StringAtom m31208;
		public static A.StringAtom m27354;
		public static A.StringAtom m12518;
		public static A.StringAtom m34474;
		public static A.StringAtom m6798;
		public static A.StringAtom m22884;
		public static A.StringAtom m5704;
		public static A.StringAtom m14526;
		public static A.IntegerAtom m33900;
		public static A.StringAtom z12503;
		public static A.StringAtom z16773;
		public static A.StringAtom m17084;
		public static A.StringAtom m31134;
		public static A.StringAtom z120675;
		public static A.StringAtom z1191;
		public static A.StringAtom z112031;
		public static A.StringAtom m10604;
		public static A.StringAtom m23302;
		public static A.StringAtom z130993;
		public static A.StringAtom m21922;
		public static A.StringAtom z133721;
		public static A.StringAtom m17194;
		public static A.StringAtom m17204;
		public static A.StringAtom m17174;
		public static A.StringAtom z123027;
		public static A.StringAtom m17154;
		public static A.StringAtom z114257;
		public static A.StringAtom m34510;
		public static A.StringAtom m17144;
		public static A.StringAtom m26734;
		public static A.StringAtom m6582;
		public static A.StringAtom m17638;
		public static A.StringAtom z1153;
		public static A.StringAtom m1968;
		public static A.StringAtom m12606;
		public static A.StringAtom m17224;
		public static A.StringAtom m33782;
		public static A.StringAtom z119717;
		public static A.StringAtom z11397;
		public static A.StringAtom z130537;
		public static A.StringAtom z16351;
		public static A.StringAtom m12414;
		public static A.StringAtom z110863;
		public static A.StringAtom m10864;
		public static A.StringAtom z17129;
		public static A.StringAtom z16345;
		public static A.StringAtom z133169;
		public static A.StringAtom m19036;
		public static A.StringAtom z112017;
		public static A.StringAtom m16812;
		public static A.StringAtom z118773;
		public static A.StringAtom z133145;
		public static A.StringAtom m15248;
		public static A.StringAtom m23136;
		public static A.StringAtom m8534;
		public static A.StringAtom m12154;
		public static A.StringAtom z1845;
		public static A.StringAtom z112081;
		public static A.StringAtom z130827;
		public static A.IntegerAtom m6094;
		public static A.StringAtom m11902;
		public static A.StringAtom z19681;
		public static A.StringAtom z16533;
		public static A.StringAtom z11457;
		public static A.StringAtom z12565;
		public static A.StringAtom m8848;
		public static A.StringAtom z128015;
		public static A.StringAtom m15614;
		public static A.StringAtom z16393;
		public static A.StringAtom z130383;
		public static A.StringAtom m1346;
		public static A.StringAtom m134;
		public static A.StringAtom z1983;
		public static A.StringAtom m10134;
		public static A.StringAtom m29582;
		public static A.StringAtom m7578;
		public static A.StringAtom m10120;
		public static A.StringAtom z18455;
		public static A.StringAtom z19869;
		public static A.StringAtom m6092;
		public static A.StringAtom m11794;
		public static A.StringAtom z12695;
		public static A.StringAtom m12308;
		public static A.StringAtom z12275;
		public static A.StringAtom m11486;
		public static A.StringAtom z19261;
		public static A.StringAtom m30578;
		public static A.StringAtom z129941;
		public static A.StringAtom z15495;
		public static A.StringAtom m16950;
		public static A.StringAtom m31626;
		public static A.StringAtom z131155;
		public static A.StringAtom m4660;
		public static A.StringAtom z11675;
		public static A.StringAtom z16439;
		public static A.StringAtom m4738;
		public static A.StringAtom m1458;
		public static A.StringAtom z110363;
		public static A.StringAtom z14899;
		public static A.StringAtom z124917;
		public static A.StringAtom m24296;
		public static A.StringAtom m29664;
		public static A.StringAtom z19585;
		public static A.StringAtom z14903;
		public static A.StringAtom z14775;
		public static A.StringAtom m22578;
		public static A.StringAtom z115639;
		public static A.StringAtom z133491;
		public static A.StringAtom z114745;
		public static A.StringAtom m24706;
		public static A.StringAtom m2798;
		public static A.StringAtom m29342;
		public static A.StringAtom z122331;
		public static A.StringAtom z114121;
		public static A.StringAtom z14661;
		public static A.StringAtom z1713;
		public static A.StringAtom m27140;
		public static A.StringAtom z129583;
		public static A.StringAtom z19385;
		public static A.StringAtom z18787;
		public static A.StringAtom z112043;
		public static A.StringAtom z130475;
		public static A.StringAtom z11229;
		public static A.StringAtom z16581;
		public static A.StringAtom z114791;
		public static A.StringAtom m33184;
		public static A.StringAtom m9246;
		public static A.StringAtom m15882;
		public static A.StringAtom m6222;
		public static A.StringAtom z129161;
		public static A.StringAtom z122643;
		public static A.StringAtom m10264;
		public static A.StringAtom m4064;
		public static A.StringAtom z13847;
		public static A.StringAtom m34536;
		public static A.StringAtom z119343;
		public static A.StringAtom m12436;
		public static A.StringAtom z126673;
		public static A.StringAtom m30512;
		public static A.StringAtom m7508;
		public static A.StringAtom z130143;
		public static A.StringAtom z120545;
		public static A.StringAtom m4900;
		public static A.StringAtom z121369;
		public static A.StringAtom z12561;
		public static A.StringAtom m29088;
		public static A.StringAtom m17074;
		public static A.StringAtom m880;
		public static A.StringAtom z16679;
		public static A.StringAtom m17364;
		public static A.StringAtom z15705;
		public static A.StringAtom m19418;
		public static A.StringAtom m2564;
		public static A.StringAtom z110067;
		public static A.StringAtom m4902;
		public static A.StringAtom m12886;
		public static A.StringAtom m22870;
		public static A.StringAtom m33130;
		public static A.StringAtom m3850;
		public static A.StringAtom z110921;
		public static A.StringAtom m19476;
		public static A.StringAtom m236;
		public static A.StringAtom m21854;
		public static A.StringAtom m642;
		public static A.StringAtom m30066;
		public static A.StringAtom z18781;
		public static A.StringAtom m30036;
		public static A.StringAtom m17104;
		public static A.StringAtom z14751;
		public static A.StringAtom z113715;
		public static A.StringAtom m1904;
		public static A.StringAtom m33238;
		public static A.StringAtom z116395;
		public static A.StringAtom m14818;
		public static A.StringAtom z118383;
		public static A.StringAtom z14851;
		public static A.StringAtom z126733;
		public static A.StringAtom z132615;
		public static A.StringAtom m5190;
		public static A.StringAtom z121867;
		public static A.StringAtom m31680;
		public static A.StringAtom z1131;
		public static A.StringAtom z18341;
		public static A.StringAtom m4080;
		public static A.StringAtom m88;
		public static A.StringAtom z117519;
		public static A.StringAtom z115591;
		public static A.StringAtom m23986;
		public static A.StringAtom z116653;
		public static A.StringAtom z110469;
		public static A.StringAtom z114193;
		public static A.StringAtom z122831;
		public static A.StringAtom m6686;
		public static A.StringAtom m33576;
		public static A.StringAtom z111857;
		public static A.StringAtom z13921;
		public static A.StringAtom z124003;
		public static A.StringAtom z134229;

		public static A.StringAtom m2098	= new A.StringAtom("javax.swing.JInternalFrame.JDesktopIcon.setVisible", true);
		public static A.StringAtom z133607;

		public static A.StringAtom m10790	= new A.StringAtom("java.lang.Class.getComponentType", true);
		public static A.StringAtom m21380	= new A.StringAtom("java.lang.Class.forName", true);
		public static A.StringAtom z134879;
		public static A.StringAtom m34332;

		public static A.StringAtom m156	= new A.StringAtom("java.lang.Double.isNaN", true);
		public static A.StringAtom m34540	= new A.StringAtom("java.lang.Double.MIN_NORMAL", true);

		public static A.StringAtom z118817	= new A.StringAtom("java.lang.Thread.State.BLOCKED", true);
		public static A.StringAtom m30506;
		public static A.StringAtom z131707;
		public static A.StringAtom m12744;

		public static A.StringAtom z16887	= new A.StringAtom("javax.swing.ButtonGroup.getButtonCount", true);

		public static A.StringAtom z134877	= new A.StringAtom("javax.swing.JFileChooser.getSelectedFile", true);

		public static A.StringAtom m2692	= new A.StringAtom("javax.swing.JFileChooser.getChoosableFileFilters", true);

		public static A.StringAtom m9856	= new A.StringAtom("javax.swing.JFileChooser.removeChoosableFileFilter", true);
		public static A.StringAtom m30926;

		public static A.StringAtom z130183	= new A.StringAtom("javax.swing.JFileChooser.addChoosableFileFilter", true);
		public static A.StringAtom m3660;

		public static A.StringAtom z15189	= new A.StringAtom("java.awt.Desktop.getDesktop", true);
		public static A.StringAtom z120871;
		public static A.StringAtom z19729;

		public static A.StringAtom z18299	= new A.StringAtom("javax.swing.LayoutStyle.getInstance", true);
		public static A.StringAtom m33898	= new A.StringAtom("javax.swing.LayoutStyle.getPreferredGap", true);
		public static A.StringAtom z121829;
		public static A.StringAtom z112687;
		public static A.StringAtom m7566;

		public static A.StringAtom z111793	= new A.StringAtom("javax.xml.transform.TransformerFactory.setAttribute", true);

		public static A.StringAtom m30056	= new A.StringAtom("javax.swing.JToggleButton.ToggleButtonModel.setGroup", true);
		public static A.StringAtom m30212	= new A.StringAtom("javax.swing.JToggleButton.ToggleButtonModel.isSelected", true);

		public static A.StringAtom z133617	= new A.StringAtom("javax.swing.JPanel.J3DGraphics2DTest", true);
		public static A.StringAtom z11931;
		public static A.StringAtom m34878;
		public static A.StringAtom z129663;

		public static A.StringAtom m2602	= new A.StringAtom("javax.swing.JSplitPane.setLayout", true);
		public static A.StringAtom m11890;
		public static A.StringAtom m31354;

		public static A.StringAtom z16077	= new A.StringAtom("javax.sound.sampled.AudioInputStream.close", true);
		public static A.StringAtom m14924;
		public static A.StringAtom m2504;
		public static A.StringAtom z15939;

		public static A.StringAtom m6012	= new A.StringAtom("javax.sound.sampled.Clip.setFramePosition", true);

		public static A.StringAtom z116027	= new A.StringAtom("javax.imageio.ImageIO.setUseCache", true);

		public static A.StringAtom z131059	= new A.StringAtom("javax.swing.JList.setFixedCellWidth", true);

		public static A.StringAtom m19790	= new A.StringAtom("javax.swing.SwingUtilities.convertPoint", true);
		public static A.StringAtom z130153;

		public static A.StringAtom z118869	= new A.StringAtom("javax.swing.JList.setFixedCellHeight", true);
		public static A.StringAtom z117451;

		public static A.StringAtom m12018	= new A.StringAtom("GregorianCalendar.DAY_OF_WEEK", true);

		public static A.StringAtom z16741	= new A.StringAtom("javax.xml.transform.OutputKeys.ENCODING", true);
		public static A.StringAtom z112677	= new A.StringAtom("javax.xml.transform.OutputKeys.VERSION", true);
		public static A.StringAtom m34228	= new A.StringAtom("javax.xml.transform.OutputKeys.INDENT", true);
		public static A.StringAtom z112287;

		public static A.StringAtom m23108	= new A.StringAtom("javax.swing.JTextArea.setFont", true);

		public static A.StringAtom z112143	= new A.StringAtom("javax.swing.JTextArea.setBackground", true);
		public static A.StringAtom z134317	= new A.StringAtom("javax.swing.JTextArea.setForeground", true);

		public static A.StringAtom z16631	= new A.StringAtom("javax.swing.ToolTipManager.sharedInstance", true);

		public static A.StringAtom z116563	= new A.StringAtom("java.awt.GridBagConstraints.FIRST_LINE_END", true);

		public static A.StringAtom m10272	= new A.StringAtom("javax.swing.ImageIcon.setImage", true);

		public static A.StringAtom m24358	= new A.StringAtom("javax.swing.JToolTip.getUI", true);

		public static A.StringAtom m10348	= new A.StringAtom("javax.swing.JToolTip.createToolTip", true);

		public static A.StringAtom m10240	= new A.StringAtom("javax.swing.JToolTip.getComponent", true);

		public static A.StringAtom z114525	= new A.StringAtom("javax.swing.JMenuItem.getDefaultLocale", true);

		public static A.StringAtom m5152	= new A.StringAtom("javax.swing.JScrollBar.setUnitIncrement", true);

		public static A.StringAtom m4830	= new A.StringAtom("javax.swing.JScrollBar.setValueIsAdjusting", true);

		public static A.StringAtom z134539	= new A.StringAtom("javax.swing.JLabel.setFocusable", true);

		public static A.StringAtom z11689	= new A.StringAtom("javax.swing.SwingConstants.LEFT", true);
		public static A.StringAtom z133511	= new A.StringAtom("javax.swing.SwingConstants.TOP", true);
		public static A.StringAtom z14065	= new A.StringAtom("javax.swing.SwingConstants.LEADING", true);
		public static A.StringAtom m18758	= new A.StringAtom("javax.swing.SwingConstants.BOTTOM", true);

		public static A.StringAtom m6442	= new A.StringAtom("java.io.FilenameFilter.accept", true);

		public static A.StringAtom z118757	= new A.StringAtom("javax.xml.transform.TransformerFactory.newTransformer", true);

		public static A.StringAtom m6564	= new A.StringAtom("javax.swing.AbstractAction.setEnabled", true);

		public static A.StringAtom m33100	= new A.StringAtom("javax.swing.AbstractAction.putValue", true);

		public static A.StringAtom z116175	= new A.StringAtom("javax.swing.AbstractAction.firePropertyChange", true);

		public static A.FloatAtom z11693	= new A.FloatAtom(0.00009765625);

		public static A.StringAtom z11687	= new A.StringAtom("java.lang.SecurityManager.checkExit", true);

		public static A.StringAtom z16677	= new A.StringAtom("java.awt.Dimension.height", true);

		public static A.StringAtom z116067	= new A.StringAtom("java.awt.Color.YELLOW", true);

		public static A.StringAtom m19690	= new A.StringAtom("javax.swing.JButton.setPreferredSize", true);

		public static A.StringAtom z117007	= new A.StringAtom("javax.swing.JMenu.add", true);

		public static A.StringAtom m27330	= new A.StringAtom("javax.swing.JMenuBar.add", true);

		public static A.StringAtom z120561	= new A.StringAtom("java.lang.Runtime.maxMemory", true);

		public static A.StringAtom z112607	= new A.StringAtom("java.awt.Font.BOLD", true);

		public static A.StringAtom z151	= new A.StringAtom("java.lang.Double.MAX_EXPONENT", true);

		public static A.StringAtom z112041	= new A.StringAtom("java.awt.event.WindowListener.windowActivated", true);

		public static A.StringAtom z118397	= new A.StringAtom("javax.swing.JTabbedPane.getSelectedIndex", true);

		public static A.StringAtom m29146	= new A.StringAtom("javax.swing.JTabbedPane.setSelectedIndex", true);

		public static A.StringAtom z110381	= new A.StringAtom("javax.swing.JTabbedPane.insertTab", true);

		public static A.StringAtom m17354	= new A.StringAtom("javax.swing.JScrollPane.setViewportView", true);

		public static A.StringAtom m17254	= new A.StringAtom("javax.swing.GroupLayout.Alignment.LEADING", true);

		public static A.StringAtom z116743	= new A.StringAtom("java.awt.GridBagConstraints.RELATIVE", true);

		public static A.StringAtom z120749	= new A.StringAtom("javax.swing.SwingUtilities.updateComponentTreeUI", true);

		public static A.StringAtom m1740	= new A.StringAtom("javax.swing.JList.getSelectedIndex", true);

		public static A.StringAtom z17481	= new A.StringAtom("java.awt.MouseInfo.getPointerInfo", true);

		public static A.StringAtom m15586	= new A.StringAtom("java.awt.Robot.mouseWheel", true);
		public static A.StringAtom m31982	= new A.StringAtom("java.awt.Robot.mouseMove", true);
		public static A.StringAtom m34028	= new A.StringAtom("java.awt.Robot.mousePress", true);
		public static A.StringAtom m33070	= new A.StringAtom("java.awt.Robot.mouseRelease", true);
		public static A.StringAtom m22942	= new A.StringAtom("java.awt.Robot.keyPress", true);
		public static A.StringAtom m9928	= new A.StringAtom("java.awt.Robot.keyRelease", true);
		public static A.StringAtom m7114	= new A.StringAtom("java.awt.Robot.getPixelColor", true);
		public static A.StringAtom m11816	= new A.StringAtom("java.awt.Robot.waitForIdle", true);
		public static A.StringAtom m14372	= new A.StringAtom("java.awt.Robot.delay", true);
		public static A.StringAtom m20786	= new A.StringAtom("java.awt.Robot.Robot", true);
		public static A.StringAtom m11856	= new A.StringAtom("java.awt.Robot.createScreenCapture", true);

		public static A.StringAtom m1400	= new A.StringAtom("javax.swing.ImageIcon.getIconWidth", true);

		public static A.StringAtom m12472	= new A.StringAtom("javax.swing.ImageIcon.getIconHeight", true);

		public static A.StringAtom z14631	= new A.StringAtom("javax.swing.JMenuItem.setText", true);

		public static A.StringAtom z12227	= new A.StringAtom("javax.swing.JMenuItem.setEnabled", true);

		public static A.StringAtom m6188	= new A.StringAtom("javax.swing.JFrame.setTitle", true);

		public static A.StringAtom m30456	= new A.StringAtom("javax.swing.JFileChooser.showDialog", true);
		public static A.StringAtom m15636	= new A.StringAtom("javax.swing.JFileChooser.showSaveDialog", true);

		public static A.StringAtom z130457	= new A.StringAtom("java.awt.MouseInfo.getPointerInfo", true);

		public static A.StringAtom z11653	= new A.StringAtom("java.awt.Point.getLocation", true);

		public static A.StringAtom z121283	= new A.StringAtom("java.awt.Rectangle.getLocation", true);

		public static A.StringAtom z113669	= new A.StringAtom("javax.swing.JComponent.addMouseListener", true);

		public static A.StringAtom m1688	= new A.StringAtom("javax.swing.JComponent.updateUI", true);

		public static A.StringAtom m4728	= new A.StringAtom("javax.swing.JComponent.addNotify", true);
		public static A.StringAtom m4750	= new A.StringAtom("javax.swing.JComponent.setForeground", true);
		public static A.StringAtom m8538	= new A.StringAtom("javax.swing.JComponent.setBackground", true);

		public static A.StringAtom z122699	= new A.StringAtom("javax.swing.JWindow.setLocation", true);

		public static A.StringAtom z17605	= new A.StringAtom("javax.swing.JWindow.addComponentListener", true);

		public static A.StringAtom m8402	= new A.StringAtom("java.io.File.separator", true);

		public static A.StringAtom z120771	= new A.StringAtom("java.awt.Container.add", true);

		public static A.StringAtom m34040	= new A.StringAtom("java.awt.Container.setLayout", true);

		public static A.StringAtom z16589	= new A.StringAtom("java.awt.Container.setFocusCycleRoot", true);

		public static A.StringAtom z11739	= new A.StringAtom("java.awt.Container.setFocusTraversalKeys", true);

		public static A.StringAtom m12132	= new A.StringAtom("javax.xml.transform.Result.getSystemId", true);

		public static A.StringAtom z123125	= new A.StringAtom("javax.xml.transform.Transformer.setOutputProperties", true);

		public static A.StringAtom z114819	= new A.StringAtom("javax.xml.transform.Transformer.setOutputProperty", true);

		public static A.StringAtom m31638	= new A.StringAtom("javax.xml.bind.JAXBContext.newInstance", true);
		public static A.StringAtom m17184	= new A.StringAtom("javax.xml.bind.Unmarshaller.unmarshal", true);

		public static A.StringAtom z130809	= new A.StringAtom("javax.swing.ScrollPaneConstants.VERTICAL_SCROLLBAR_ALWAYS", true);

		public static A.StringAtom m2014	= new A.StringAtom("javax.swing.ScrollPaneConstants.HORIZONTAL_SCROLLBAR_NEVER", true);

		public static A.StringAtom m7624	= new A.StringAtom("javax.swing.ScrollPaneConstants.VERTICAL_SCROLLBAR_AS_NEEDED", true);

		public static A.StringAtom z115613	= new A.StringAtom("javax.swing.filechooser.FileSystemView.getShellFolder", true);

		public static A.StringAtom z110123	= new A.StringAtom("javax.swing.JuliaAppletFrame.setResizable", true);
		public static A.StringAtom m27342;
		public static A.StringAtom m29794;

		public static A.StringAtom z134027	= new A.StringAtom("java.util.StringTokenizer.hasMoreTokens", true);
		public static A.StringAtom m17214	= new A.StringAtom("java.util.StringTokenizer.nextToken", true);

		public static A.StringAtom z110523	= new A.StringAtom("java.awt.Component.removeMouseListener", true);

		public static A.StringAtom z16685	= new A.StringAtom("javax.swing.Timer.start", true);

		public static A.StringAtom z112101	= new A.StringAtom("javax.swing.JOptionPane.OK_CANCEL_OPTION", true);
		public static A.StringAtom m2328;

		public static A.StringAtom z14763	= new A.StringAtom("java.awt.GridBagLayout.setConstraints", true);
		public static A.StringAtom m2004	= new A.StringAtom("java.awt.GridBagConstraints.GridBagConstraints", true);
		public static A.StringAtom z115583	= new A.StringAtom("java.awt.GridBagLayout.GridBagLayout", true);

		public static A.StringAtom z112005	= new A.StringAtom("java.net.URL.getFile", true);

		public static A.StringAtom z133941	= new A.StringAtom("java.awt.Container.add", true);
		public static A.StringAtom m23972;

		public static A.StringAtom m12080	= new A.StringAtom("java.net.URL.openStream", true);

		public static A.StringAtom z13467	= new A.StringAtom("java.awt.BasicStroke.BasicStroke", true);
		public static A.StringAtom m7582;
		public static A.StringAtom m2080;

		public static A.StringAtom z128773	= new A.StringAtom("java.awt.Color.magenta", true);

		public static A.StringAtom z130513	= new A.StringAtom("java.awt.Graphics2D.setTransform", true);

		public static A.StringAtom z111913	= new A.StringAtom("java.awt.Graphics2D.setRenderingHint", true);

		public static A.StringAtom m4762	= new A.StringAtom("java.awt.Component.add", true);
		public static A.StringAtom z111925	= new A.StringAtom("java.awt.Component.setBounds", true);
		public static A.StringAtom m3722	= new A.StringAtom("java.awt.Component.isVisible", true);
		public static A.StringAtom z123359	= new A.StringAtom("java.awt.Component.setEnabled", true);
		public static A.StringAtom m20758	= new A.StringAtom("java.awt.Component.getLocation", true);
		public static A.StringAtom m20654	= new A.StringAtom("java.awt.Component.setFont", true);

		public static A.StringAtom z118787	= new A.StringAtom("javax.swing.JFrame.setAlwaysOnTop", true);

		public static A.StringAtom z121711	= new A.StringAtom("java.awt.List.select", true);
		public static A.StringAtom m15654	= new A.StringAtom("java.awt.List.addItemListener", true);

		public static A.StringAtom m18728	= new A.StringAtom("java.awt.Window.setLocation", true);

		public static A.StringAtom m6232	= new A.StringAtom("java.awt.Window.getX", true);
		public static A.StringAtom z19707	= new A.StringAtom("java.awt.Window.getY", true);

		public static A.StringAtom z118353	= new A.StringAtom("java.awt.Container.pack", true);

		public static A.StringAtom m20676	= new A.StringAtom("java.lang.Character.UnicodeBlock.BASIC_LATIN", true);

		public static A.StringAtom z129823	= new A.StringAtom("java.lang.Exception.printStackTrace", true);

		public static A.StringAtom z134527	= new A.StringAtom("java.lang.UnsatisfiedLinkError.getMessage", true);
		public static A.StringAtom m2642	= new A.StringAtom("java.lang.InterruptedException.getMessage", true);
		public static A.StringAtom z113955	= new A.StringAtom("java.lang.RuntimeException.getMessage", true);
		public static A.StringAtom m32018	= new A.StringAtom("java.lang.Throwable.getMessage", true);

		public static A.StringAtom m6052	= new A.StringAtom("javax.swing.table.DefaultTableModel.getRowCount", true);

		public static A.StringAtom m42	= new A.StringAtom("java.io.ByteArrayOutputStream.close", true);

		public static A.StringAtom m6440	= new A.StringAtom("java.io.PrintWriter.close", true);

		public static A.StringAtom m6496	= new A.StringAtom("java.io.FileOutputStream.close", true);
		public static A.StringAtom z112489	= new A.StringAtom("java.io.FileWriter.close", true);
		public static A.IntegerAtom m9874	= new A.IntegerAtom(1015245604);

		public static A.StringAtom m6090	= new A.StringAtom("javax.swing.table.TableColumnModel.getColumn", true);

		public static A.StringAtom z133561	= new A.StringAtom("javax.swing.MenuSelectionManager.defaultManager", true);

		public static A.StringAtom z115619	= new A.StringAtom("javax.swing.ScrollPaneConstants.HORIZONTAL_SCROLLBAR_AS_NEEDED", true);

		public static A.StringAtom z124705	= new A.StringAtom("javax.swing.GroupLayout.DEFAULT_SIZE", true);

		public static A.StringAtom z110675	= new A.StringAtom("javax.xml.bind.Marshaller.JAXB_FRAGMENT", true);

		public static A.StringAtom z114497	= new A.StringAtom("javax.xml.bind.Marshaller.JAXB_SCHEMA_LOCATION", true);

		public static A.StringAtom m1824	= new A.StringAtom("javax.swing.JOptionPane.temp", true);

		public static A.StringAtom m1474	= new A.StringAtom("javax.swing.JOptionPane.showInternalMessageDialog", true);
		public static A.StringAtom z114147	= new A.StringAtom("javax.swing.JOptionPane.showInternalConfirmDialog", true);
		public static A.StringAtom m14456	= new A.StringAtom("javax.swing.JOptionPane.showMessageDialog", true);
		public static A.StringAtom m12346	= new A.StringAtom("javax.swing.JOptionPane.showConfirmDialog", true);

		public static A.StringAtom z130455	= new A.StringAtom("javax.swing.JOptionPane.showOptionDialog", true);

		public static A.StringAtom z133115	= new A.StringAtom("java.lang.ClassLoader.getResource", true);

		public static A.StringAtom m6888	= new A.StringAtom("java.util.concurrent.ThreadPoolExecutor.execute", true);

		public static A.StringAtom z110121	= new A.StringAtom("javax.xml.bind.Marshaller.setProperty", true);

		public static A.StringAtom m15590	= new A.StringAtom("javax.swing.JCheckBoxMenuItem.getUI", true);

		public static A.StringAtom m4356	= new A.StringAtom("javax.swing.JCheckBoxMenuItem.setEnabled", true);

		public static A.StringAtom z129269	= new A.StringAtom("javax.swing.JCheckBoxMenuItem.setSelected", true);

		public static A.StringAtom z19003	= new A.StringAtom("javax.swing.JCheckBoxMenuItem.setText", true);

		public static A.StringAtom m30870	= new A.StringAtom("javax.swing.JCheckBoxMenuItem.setModel", true);

		public static A.StringAtom z16585	= new A.StringAtom("javax.swing.filechooser.FileSystemView.getRoots", true);

		public static A.StringAtom m22622	= new A.StringAtom("javax.swing.plaf.FontUIResource.toString", true);

		public static A.StringAtom z16535	= new A.StringAtom("java.lang.System.nanoTime", true);

		public static A.StringAtom z16797	= new A.StringAtom("javax.swing.Box.createHorizontalStrut", true);
		public static A.StringAtom z122909	= new A.StringAtom("javax.swing.Box.createHorizontalGlue", true);

		public static A.StringAtom m18788	= new A.StringAtom("javax.swing.UnsupportedLookAndFeelException.getCause", true);

		public static A.StringAtom m350	= new A.StringAtom("java.awt.Graphics.drawLine", true);
		public static A.StringAtom z19359	= new A.StringAtom("java.awt.Graphics.fillOval", true);
		public static A.StringAtom m9584	= new A.StringAtom("java.awt.Graphics.drawString", true);
		public static A.StringAtom m33992	= new A.StringAtom("java.awt.Graphics.setColor", true);
		public static A.StringAtom m11270	= new A.StringAtom("java.awt.Graphics.drawImage", true);

		public static A.StringAtom z11945	= new A.StringAtom("javax.sound.sampled.FloatControl.getValue", true);
		public static A.StringAtom z112469	= new A.StringAtom("javax.sound.sampled.FloatControl.setValue", true);

		public static A.StringAtom z11333	= new A.StringAtom("javax.xml.bind.Marshaller.marshal", true);
		public static A.StringAtom m11792;

		public static A.StringAtom z114457	= new A.StringAtom("javax.swing.ButtonGroup.add", true);

		public static A.StringAtom m4700	= new A.StringAtom("javax.swing.JFileChooser.setFileSelectionMode", true);

		public static A.StringAtom m33546	= new A.StringAtom("javax.swing.JFileChooser.rescanCurrentDirectory", true);

		public static A.StringAtom z110053	= new A.StringAtom("javax.xml.bind.JAXBContext.newInstance", true);

		public static A.StringAtom z12731	= new A.StringAtom("java.awt.HeadlessException.getMessage", true);

		public static A.StringAtom m5064	= new A.StringAtom("java.awt.Desktop.open", true);

		public static A.StringAtom m24318	= new A.StringAtom("java.awt.EventQueue.invokeLater", true);

		public static A.StringAtom m10224	= new A.StringAtom("javax.swing.JFileChooser.setMultiSelectionEnabled", true);

		public static A.StringAtom m16842	= new A.StringAtom("javax.swing.MenuElement.getSubElements", true);

		public static A.StringAtom m30356	= new A.StringAtom("javax.swing.JMenuItem.getAccelerator", true);

		public static A.StringAtom m12680	= new A.StringAtom("java.lang.Exception.getCause", true);

		public static A.StringAtom z114889	= new A.StringAtom("java.awt.Component.setLocation", true);

		public static A.StringAtom z117509	= new A.StringAtom("java.awt.Component.paint", true);

		public static A.StringAtom m17576	= new A.StringAtom("javax.net.ServerSocketFactory.getDefault", true);

		public static A.StringAtom z110311	= new A.StringAtom("javax.netmsgheadmng.server.Server$1.run", true);

		public static A.StringAtom m33592	= new A.StringAtom("javax.netmsgtailmng.server.Server$1.run", true);

		public static A.StringAtom z117421	= new A.StringAtom("java.rmi.registry.LocateRegistry.getRegistry", true);

		public static A.StringAtom m12628	= new A.StringAtom("java.awt.datatransfer.DataFlavor.javaSerializedObjectMimeType", true);

		public static A.StringAtom z11695	= new A.StringAtom("java.lang.Double.MAX_VALUE", true);
		public static A.StringAtom z134507	= new A.StringAtom("java.lang.Double.MIN_VALUE", true);

		public static A.StringAtom m32668	= new A.StringAtom("java.util.concurrent.Executors.newCachedThreadPool", true);

		public static A.StringAtom z112275	= new A.StringAtom("java.util.concurrent.TimeUnit.SECONDS", true);

		public static A.StringAtom m6632	= new A.StringAtom("javax.swing.JSeparator.setOrientation", true);

		public static A.StringAtom m16116	= new A.StringAtom("javax.swing.Spring.createStrut", true);
		public static A.StringAtom z111983	= new A.StringAtom("javax.swing.Spring.createRigidArea", true);

		public static A.StringAtom z129469	= new A.StringAtom("javax.swing.AbstractSpringLayout.putConstraint", true);

		public static A.StringAtom m18146	= new A.StringAtom("javax.swing.GroupLayout.addComponent", true);
		public static A.StringAtom m30442	= new A.StringAtom("javax.swing.GroupLayout.createParallelGroup", true);

		public static A.StringAtom z122597	= new A.StringAtom("javax.swing.LayoutStyle.ComponentPlacement.UNRELATED", true);

		public static A.StringAtom z129955	= new A.StringAtom("javax.net.ssl.HttpsURLConnection.setDefaultSSLSocketFactory", true);

		public static A.StringAtom m31830	= new A.StringAtom("javax.swing.SwingUtilities.isLeftMouseButton", true);

		public static A.StringAtom z16291	= new A.StringAtom("java.awt.Dialog.dispose", true);

		public static A.StringAtom m12618	= new A.StringAtom("javax.swing.JFrame.setDefaultCloseOperation", true);

		public static A.StringAtom z118427	= new A.StringAtom("javax.swing.LayoutStyle.getInstance", true);

		public static A.IntegerAtom m9870	= new A.IntegerAtom(-2057618430);

		public static A.StringAtom z112297	= new A.StringAtom("javax.swing.LayoutStyle.getPreferredGap", true);

		public static A.StringAtom m12370	= new A.StringAtom("java.io.Reader.close", true);

		public static A.StringAtom m19358	= new A.StringAtom("javax.swing.GroupLayout.Group.addGap", true);

		public static A.StringAtom z120673	= new A.StringAtom("javax.swing.Window.toFront", true);

		public static A.StringAtom z1207	= new A.StringAtom("java.awt.Choice.addItemListener", true);

		public static A.StringAtom m582	= new A.StringAtom("javax.swing.text.AbstractDocument.getText", true);

		public static A.StringAtom m22930	= new A.StringAtom("javax.swing.text.StyleContext.addStyle", true);
		public static A.StringAtom m34052	= new A.StringAtom("javax.swing.text.StyleContext.addAttribute", true);
		public static A.StringAtom m7882	= new A.StringAtom("javax.swing.text.StyleContext.getCharacterAttributeRuns", true);

		public static A.StringAtom m22978	= new A.StringAtom("javax.swing.text.Document.insertString", true);

		public static A.StringAtom m12310	= new A.StringAtom("javax.swing.text.Document.addStyle", true);

		public static A.StringAtom m4714	= new A.StringAtom("javax.swing.table.DefaultTableCellRenderer.setHorizontalAlignment", true);

		public static A.StringAtom m20840	= new A.StringAtom("javax.swing.table.AbstractTableModel.fireTableDataChanged", true);

		public static A.StringAtom z129851	= new A.StringAtom("java.lang.ClassValue.get", true);

		public static A.StringAtom m29268	= new A.StringAtom("java.sql.DriverManager.getConnection", true);

		public static A.StringAtom z14063	= new A.StringAtom("javax.sound.sampled.AudioFormat.getFrameLength", true);

		public static A.StringAtom z14079	= new A.StringAtom("javax.sound.sampled.AudioFormat.getSampleRate", true);

		public static A.StringAtom z119403	= new A.StringAtom("java.sql.ResultSet.getString", true);

		public static A.StringAtom z14635	= new A.StringAtom("javax.sql.DataSource.getConnection", true);

		public static A.StringAtom m20732	= new A.StringAtom("javax.sql.rowset.CachedRowSet.setDataSourceName", true);

		public static A.StringAtom m1946	= new A.StringAtom("java.sql.Statement.executeUpdate", true);

		public static A.StringAtom z117967	= new A.StringAtom("java.sql.PreparedStatement.executeUpdate", true);

		public static A.StringAtom m6772	= new A.StringAtom("java.awt.Color.BLACK", true);

		public static A.StringAtom z131249	= new A.StringAtom("javax.swing.JSplitPane.setOrientation", true);
		public static A.StringAtom z14831	= new A.StringAtom("javax.swing.JSplitPane.setDividerSize", true);
		public static A.StringAtom m240	= new A.StringAtom("javax.swing.JSplitPane.setResizeWeight", true);
		public static A.StringAtom m11878	= new A.StringAtom("javax.swing.JSplitPane.setTopComponent", true);
		public static A.StringAtom m3502	= new A.StringAtom("javax.swing.JSplitPane.setBottomComponent", true);
		public static A.StringAtom z119461	= new A.StringAtom("javax.swing.JSplitPane.setBorder", true);
		public static A.StringAtom m2368	= new A.StringAtom("javax.swing.JSplitPane.setDividerLocation", true);
		public static A.StringAtom z112681	= new A.StringAtom("javax.swing.JSplitPane.setVisible", true);

		public static A.StringAtom m11888	= new A.StringAtom("javax.swing.LayoutStyle.ComponentPlacement.UNRELATED", true);

		public static A.StringAtom m29882	= new A.StringAtom("javax.swing.Scrollable.getPreferredScrollableViewportSize", true);

		public static A.StringAtom z111805	= new A.StringAtom("java.awt.HeadlessException.getMessage", true);
		public static A.StringAtom z19247	= new A.StringAtom("java.awt.HeadlessException.getLocalizedMessage", true);
		public static A.StringAtom z19709	= new A.StringAtom("java.awt.HeadlessException.toString", true);

		public static A.StringAtom m22848	= new A.StringAtom("javax.swing.plaf.metal.MetalLookAndFeel.getName", true);

		public static A.StringAtom z14597	= new A.StringAtom("javax.swing.plaf.metal.MetalLookAndFeel.setCurrentTheme", true);

		public static A.StringAtom m15872	= new A.StringAtom("javax.swing.UIManager.getCrossPlatformLookAndFeelClassName", true);

		public static A.StringAtom z12521	= new A.StringAtom("java.util.Formatter.format", true);

		public static A.StringAtom m15892	= new A.StringAtom("java.io.FileDescriptor.sync", true);
		public static A.StringAtom z123971	= new A.StringAtom("java.io.FileOutputStream.getFD", true);

		public static A.StringAtom z130437	= new A.StringAtom("java.io.DataOutputStream.flush", true);

		public static A.StringAtom z133085	= new A.StringAtom("java.io.DataOutputStream.writeLong", true);

		public static A.StringAtom z130133	= new A.StringAtom("java.io.RandomAccessFile.writeLong", true);

		public static A.StringAtom m31458	= new A.StringAtom("javax.swing.table.DefaultTableColumnModel.getColumnCount", true);

		public static A.StringAtom m32418	= new A.StringAtom("javax.swing.table.DefaultTableColumnModel.removeColumnModelListener", true);
		public static A.StringAtom m29640	= new A.StringAtom("javax.swing.table.DefaultTableColumnModel.addColumnModelListener", true);

		public static A.StringAtom z132633	= new A.StringAtom("javax.swing.AbstractAction.setEnabled", true);

		public static A.StringAtom m31058	= new A.StringAtom("javax.swing.event.TableModelEvent.DELETE", true);

		public static A.StringAtom m13026	= new A.StringAtom("javax.swing.event.TableModelEvent.DELETE", true);

		public static A.StringAtom m3170	= new A.StringAtom("javax.swing.event.TableModelEvent.INSERT", true);

		public static A.StringAtom m6532	= new A.StringAtom("javax.swing.event.TableModelEvent.UPDATE", true);

		public static A.StringAtom z14901	= new A.StringAtom("javax.swing.JLabel.setIcon", true);

		public static A.StringAtom z120671	= new A.StringAtom("javax.swing.SwingUtilities.convertPoint", true);

		public static A.StringAtom z15887	= new A.StringAtom("javax.swing.text.AttributeSet.getAttribute", true);

		public static A.StringAtom z114829	= new A.StringAtom("java.rmi.MarshalledObject.MarshalledObject", true);

		public static A.StringAtom m31608	= new A.StringAtom("javax.swing.Box.createVerticalStrut", true);

		public static A.StringAtom z111981	= new A.StringAtom("javax.swing.Box.createHorizontalStrut", true);
		public static A.StringAtom z133897	= new A.StringAtom("javax.swing.Box.createHorizontalGlue", true);

		public static A.StringAtom z134333	= new A.StringAtom("javax.swing.Box.createRigidArea", true);

		public static A.StringAtom z15681	= new A.StringAtom("javax.sql.ConnectionPoolDataSource.getPooledConnection", true);

		public static A.StringAtom m14934	= new A.StringAtom("java.rmi.Naming.lookup", true);

		public static A.StringAtom z130163	= new A.StringAtom("javax.swing.border.LineBorder.LineBorder", true);

		public static A.StringAtom z133461	= new A.StringAtom("javax.imageio.ImageIO.createImageInputStream", true);

		public static A.StringAtom z130443	= new A.StringAtom("javax.swing.ImageIcon.ImageIcon", true);

		public static A.StringAtom m30476	= new A.StringAtom("javax.imageio.ImageIO.getImageReaders", true);

		public static A.StringAtom z129853	= new A.StringAtom("java.awt.Container.setLayout", true);

		public static A.StringAtom m27144	= new A.StringAtom("javax.swing.JPanel.setBorder", true);
		public static A.StringAtom z130411	= new A.StringAtom("javax.swing.JPanel.setPreferredSize", true);

		public static A.StringAtom m26534	= new A.StringAtom("java.awt.Component.setBounds", true);

		public static A.StringAtom m29572	= new A.StringAtom("javax.swing.JPanel.setVisible", true);

		public static A.StringAtom m17314	= new A.StringAtom("javax.swing.AbstractButton.addActionListener", true);

		public static A.StringAtom m8902	= new A.StringAtom("javax.swing.AbstractButton.setEnabled", true);

		public static A.StringAtom z14633	= new A.StringAtom("javax.swing.AbstractButton.setSelected", true);

		public static A.StringAtom z121779	= new A.StringAtom("javax.swing.AbstractButton.setIcon", true);

		public static A.StringAtom m31032	= new A.StringAtom("javax.swing.AbstractButton.setToolTipText", true);

		public static A.StringAtom m1560	= new A.StringAtom("javax.swing.AbstractButton.addChangeListener", true);

		public static A.StringAtom m32038	= new A.StringAtom("java.awt.Component.setVisible", true);

		public static A.StringAtom z110253	= new A.StringAtom("java.awt.Container.add", true);
		public static A.StringAtom z129231	= new A.StringAtom("java.awt.Container.getLayout", true);
		public static A.StringAtom m34512	= new A.StringAtom("java.awt.Container.remove", true);
		public static A.StringAtom z12479	= new A.StringAtom("java.awt.Container.setLayout", true);

		public static A.StringAtom m19666	= new A.StringAtom("javax.swing.BorderFactory.createEmptyBorder", true);

		public static A.StringAtom z120831	= new A.StringAtom("javax.swing.SwingConstants.BASELINE", true);

		public static A.StringAtom z132093	= new A.StringAtom("java.awt.Robot.mouseMove", true);

		public static A.StringAtom m4852	= new A.StringAtom("java.awt.Robot.Robot", true);

		public static A.StringAtom z116723	= new A.StringAtom("java.awt.GridBagLayout.setConstraints", true);

		public static A.StringAtom m10950	= new A.StringAtom("java.awt.Rectangle.Rectangle", true);

		public static A.StringAtom m6114	= new A.StringAtom("java.awt.GridBagConstraints.insets", true);

		public static A.StringAtom m34230	= new A.StringAtom("java.awt.Dimension.Dimension", true);

		public static A.StringAtom z129677	= new A.StringAtom("java.awt.BorderLayout.BorderLayout", true);

		public static A.StringAtom z122567	= new A.StringAtom("java.awt.GridBagConstraints.GridBagConstraints", true);

		public static A.StringAtom z133591	= new A.StringAtom("java.awt.GridBagConstraints.RELATIVE", true);

		public static A.StringAtom m11804	= new A.StringAtom("java.lang.Exception.printStackTrace", true);

		public static A.StringAtom z131719	= new A.StringAtom("java.lang.UnsatisfiedLinkError.getMessage", true);
		public static A.StringAtom m6242	= new A.StringAtom("java.lang.UnsatisfiedLinkError.toString", true);

		public static A.StringAtom m1070	= new A.StringAtom("java.lang.InterruptedException.getMessage", true);
		public static A.StringAtom m10550	= new A.StringAtom("java.lang.InterruptedException.toString", true);

		public static A.StringAtom z129885	= new A.StringAtom("java.lang.RuntimeException.getMessage", true);
		public static A.StringAtom z11071	= new A.StringAtom("java.lang.RuntimeException.getCause", true);
		public static A.StringAtom m7606	= new A.StringAtom("java.lang.RuntimeException.toString", true);

		public static A.StringAtom z129055	= new A.StringAtom("java.lang.NullPointerException.getMessage", true);
		public static A.StringAtom m30222	= new A.StringAtom("java.lang.NullPointerException.toString", true);

		public static A.StringAtom z129005	= new A.StringAtom("java.lang.IllegalArgumentException.getMessage", true);
		public static A.StringAtom m2518	= new A.StringAtom("java.lang.IllegalArgumentException.getCause", true);
		public static A.StringAtom m22156	= new A.StringAtom("java.lang.IllegalArgumentException.toString", true);

		public static A.StringAtom z123973	= new A.StringAtom("javax.swing.JFrame.setDefaultLookAndFeelDecorated", true);

		public static A.StringAtom z16633	= new A.StringAtom("java.awt.EventQueue.isDispatchThread", true);

		public static A.StringAtom z116425	= new A.StringAtom("java.awt.BorderLayout.NORTH", true);
		public static A.StringAtom z116205	= new A.StringAtom("java.awt.BorderLayout.CENTER", true);

		public static A.StringAtom m1694	= new A.StringAtom("javax.swing.plaf.nimbus.NimbusLookAndFeel", true);

		public static A.StringAtom z116493	= new A.StringAtom("java.awt.BorderLayout.SOUTH", true);

		public static A.StringAtom m15902	= new A.StringAtom("javax.swing.UnsupportedLookAndFeelException.getMessage", true);

		public static A.StringAtom z16269	= new A.StringAtom("java.io.File.getAbsolutePath", true);

		public static A.StringAtom m9868;

		public static A.StringAtom m17046	= new A.StringAtom("javax.swing.border.TitledBorder.setTitleJustification", true);

		public static A.StringAtom z13721	= new A.StringAtom("javax.swing.Box.createVerticalStrut", true);

		public static A.StringAtom m17234	= new A.StringAtom("java.awt.Window.setBackground", true);

		public static A.StringAtom z120773	= new A.StringAtom("java.awt.Container.add", true);

		public static A.StringAtom z1907	= new A.StringAtom("java.awt.Point.setLocation", true);

		public static A.StringAtom m16792	= new A.StringAtom("javax.swing.JMenu.setLayout", true);

		public static A.StringAtom z1253	= new A.StringAtom("java.awt.Choice.add", true);
		public static A.StringAtom z116881	= new A.StringAtom("java.awt.Choice.getItem", true);

		public static A.StringAtom z117529	= new A.StringAtom("java.awt.Graphics2D.setFont", true);

		public static A.StringAtom z130479	= new A.StringAtom("java.awt.Graphics2D.setColor", true);

		public static A.StringAtom m17586	= new A.StringAtom("java.awt.Graphics2D.setStroke", true);

		public static A.StringAtom z114579	= new A.StringAtom("java.awt.Window.show", true);
		public static A.StringAtom z129107	= new A.StringAtom("java.awt.Window.toFront", true);

		public static A.StringAtom m10522	= new A.StringAtom("java.awt.Component.enableInputMethods", true);

		public static A.StringAtom z130509	= new A.StringAtom("java.awt.List.addItem", true);
		public static A.StringAtom m1692	= new A.StringAtom("java.awt.List.addActionListener", true);

		public static A.StringAtom m988	= new A.StringAtom("java.awt.Point.Point", true);

		public static A.StringAtom m2502	= new A.StringAtom("javax.swing.ButtonGroup.add", true);

		public static A.StringAtom z129753	= new A.StringAtom("java.awt.Color.gray", true);
		public static A.StringAtom z122835	= new A.StringAtom("java.awt.Color.orange", true);

		public static A.StringAtom z121043	= new A.StringAtom("javax.swing.JComponent.setBorder", true);

		public static A.StringAtom m24360	= new A.StringAtom("javax.swing.Timer.setRepeats", true);
		public static A.StringAtom m17614	= new A.StringAtom("javax.swing.Timer.Timer", true);

		public static A.StringAtom m6548	= new A.StringAtom("javax.swing.text.AbstractDocument.getText", true);

		public static A.StringAtom m19908	= new A.StringAtom("javax.swing.text.AttributeSet.setAttribute", true);

		public static A.StringAtom z13661	= new A.StringAtom("javax.swing.border.EtchedBorder.EtchedBorder", true);

		public static A.StringAtom z17623	= new A.StringAtom("javax.swing.JMenuBar.add", true);

		public static A.StringAtom m1504	= new A.StringAtom("javax.swing.KeyStroke.getKeyStroke", true);

		public static A.StringAtom m29630	= new A.StringAtom("javax.swing.SwingUtilities.invokeLater", true);

		public static A.StringAtom z14191	= new A.StringAtom("java.util.Iterator.next", true);

		public static A.StringAtom m13714	= new A.StringAtom("javax.swing.plaf.ColorUIResource.toString", true);

		public static A.StringAtom z15339	= new A.StringAtom("javax.swing.plaf.nimbus.InternalFrameTitlePaneMinimizeButtonPainter.setState", true);

		public static A.StringAtom m34538	= new A.StringAtom("kablok.socketHelper.Client.<init>", true);

		#endregion
	}
}
