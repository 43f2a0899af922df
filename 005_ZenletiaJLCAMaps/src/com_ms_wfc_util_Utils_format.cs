/*
 * A closure that, when applied, matches its argument compound against the format pattern using its
 * captured environment, then hands the resulting environment and the globals to m61494, whose
 * result it returns.
 */
using System;
using Zenletia.JLCA;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime;
namespace Zenletia.JLCA.Maps
{
public partial class com_ms_wfc_util_Utils_format:ClosureAtom{public com_ms_wfc_util_Utils_format(Environment env):base(env)
{}
public override Flowable apply(Compound args,Flowable exp,Globals globals)
{Environment matchEnv=null;
// Matching uses the environment captured at construction, not one supplied by the caller.
matchEnv=MUtils.mmpat(Zenletia.JLCA.Maps.Mappings.AddItemsPatternSet.FormatPatterns.AddItemsPattern,args,env);
return(m61494(matchEnv,globals));
}
}
}
