/*
 * Implements one rewrite rule as a closure. apply binds the call arguments to the pattern variable
 * xxxx.m12756 in the closure's environment, and evaluateRule takes the head of that binding as the
 * expression to match. matchFunctor accepts the expression only when wfeFunctorCheckExpression
 * passes it against xxxx.z112777. bindArguments then requires exactly two arguments and binds the
 * first to z112773 and the second to m12774. On a match that frame is adjoined to the environment
 * and rewrite builds the result from functions looked up there; otherwise matchFallback hands back
 * the empty frame it was given, and unless that is the empty stream the call yields Compound.nil.
 */
using System;
using PrologParserData = Zenletia.Kablok.Runtime.evaluator.Globals;
using UrFlowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
using UrEnvironment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using UrSexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;

namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_MCI_OVLY_RECT_PARMS_rc:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public com_ms_win32_MCI_OVLY_RECT_PARMS_rc(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
		{
		}
	
		public override UrFlowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,UrFlowable exp,PrologParserData globals)
		{
			UrEnvironment env1=null;
			// mmpat matches args against m12756, and the environment it returns, not the closure's
			// own env, is the one evaluateRule looks names up in.
			env1=Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756,args,env);
			return  evaluateRule(env1, globals);
		}
		public  UrFlowable  evaluateRule(UrEnvironment env, PrologParserData globals)
		{
			// Only the head of the value bound to m12756 is matched, so any later solutions in
			// that stream are ignored.
			UrSexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();UrFlowable solution=null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Matching starts from PairFrame.nil, so a successful frame holds only the two
			// bindings added in bindArguments.
			if((solution = matchFunctor(expr, frame, env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// evaluateRule casts the head of the solution to Frame and adjoins it, which lets
				// rewrite find z112773 by name.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)solution.getHead());
				return rewrite(env,globals);
			}
			else if ((solution = matchFallback(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Fallback path: no rewrite runs, and the empty compound is returned.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)solution.getHead());
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			/*We should never get here*/
			else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		public UrFlowable matchFallback(UrSexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, UrEnvironment env, PrologParserData globals)
		{
			return cframe;
		}

		public UrFlowable rewrite(UrEnvironment env, PrologParserData globals)
		{
			// z112761 is called with a one-element argument list holding the value of z115499. Its
			// stream is forced with forceAllSolutions and then discarded, so only the call's
			// effect counts, and that effect happens before the result expression is built.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(
				env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z115499).cross(
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
				null,
				globals).forceAllSolutions();
			// z112761 is called again, now with m14918, only after the first call has been forced.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(
				env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m14918).cross(
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
				null,
				globals).forceAllSolutions();
			// The result is z112763 applied to a two-element list. The first item is z112779
			// applied to the value bound to z112773, the first argument of the matched expression;
			// the second is the constant xxxxx.m4202, read directly rather than from the
			// environment. For arguments (a b) this is z112763 on (z112779(a), m4202).
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(
				env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(
					env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(
						Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), 
					null, 
					globals).cross(
						Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
						pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m4202.cross(
							Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
				null, 
				globals);

		}
		public UrFlowable matchFunctor(UrSexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,UrEnvironment env, PrologParserData globals)
		{
			// A non-null check result is the expression itself, and its cdr, the argument list
			// after the functor, goes to bindArguments. A null result gives the empty stream,
			// which sends evaluateRule to the fallback.
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777))!=null)return bindArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env, globals);else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public UrFlowable  bindArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,UrEnvironment env, PrologParserData globals)
		{
			// The arity must be exactly two, so one or three arguments fail the match with the
			// empty stream.
			if(exp.Length()==2)
			{
				// The result of addBinding is reassigned to cframe, and exp steps to the next
				// argument with cdr.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773,(UrFlowable)exp.car));exp=exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774,(UrFlowable)exp.car));exp=exp.cdr;
				// The frame itself is returned as the solution, and evaluateRule reads it back
				// with getHead.
				return cframe;
			}
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
}
