/*
 * Implements a closure atom whose apply matches its argument compound against a fixed add-items
 * pattern, then hands the resulting bindings and the globals to z158975, whose result it returns.
 */
using Zenletia.Kablok.Runtime;
using Engine = Zenletia.Kablok.Runtime.evaluator.Evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.JLCA.Maps{ public partial class com_ms_wfc_util_List_insertItems:ClosureAtom{ public com_ms_wfc_util_List_insertItems(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env){ }
 public override Flowable apply(Compound args,Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals){ Environment bindings = null; 
 // The match runs in the environment captured by the constructor, so bindings are resolved against
 // that closure's scope rather than a fresh one.
 bindings= MUtils.mmpat(AddItemsPatternSet.FormatPatterns.AddItemsPattern,args,env); return z158975(bindings,globals); }}}
