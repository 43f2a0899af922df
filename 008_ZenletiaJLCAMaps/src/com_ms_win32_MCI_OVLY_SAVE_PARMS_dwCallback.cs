/*
 * Implements a rewrite rule as a closure over an environment. apply binds the arguments to
 * xxxx.m12756, and evaluateRule matches the head of that binding against the functor xxxx.z112777
 * with exactly two arguments. The first argument is bound to z112773 and the second to m12774 in a
 * fresh frame. On success the frame is adjoined and rewrite runs z112761 with m15536 and then with
 * m14918 for effect, and returns z112763 applied to z112779's result on the first argument and the
 * constant xxxxx.z114781. When the functor or arity check fails, matchFallback's empty frame leads
 * to Compound.nil.
 */
using System;
using PrologParserData = Zenletia.Kablok.Runtime.evaluator.Globals;
using UrFlowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
using UrEnvironment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using UrSexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;

namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_MCI_OVLY_SAVE_PARMS_dwCallback:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public com_ms_win32_MCI_OVLY_SAVE_PARMS_dwCallback(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
		{
		}
	
		public override UrFlowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,UrFlowable exp,PrologParserData globals)
		{
			UrEnvironment env1=null;
			// The environment returned by mmpat carries the m12756 binding that evaluateRule reads
			// next.
			env1=Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756,args,env);
			return  evaluateRule(env1, globals);
		}
		public  UrFlowable  evaluateRule(UrEnvironment env, PrologParserData globals)
		{
			// Only the first solution bound to m12756 is used as the expression to match.
			UrSexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();UrFlowable solution=null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Matching starts from an empty frame, so a matched frame has exactly the bindings for
			// z112773 and m12774.
			if((solution = matchFunctor(expr, frame, env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// The head of the solution is cast to Frame and adjoined, which makes the first
				// argument visible to rewrite under z112773.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)solution.getHead());
				return rewrite(env,globals);
			}
			else if ((solution = matchFallback(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Fallback: the rule returns the empty compound and calls no function.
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
			// The first effect call passes m15536 in a one-element list. forceAllSolutions drains
			// the stream, and the result is dropped.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(
				env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m15536).cross(
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
				null,
				globals).forceAllSolutions();
			// The second effect call passes m14918 and follows the first only after the first has
			// been forced.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(
				env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m14918).cross(
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
				null,
				globals).forceAllSolutions();
			// z112779 is applied to the first argument of the matched expression, then z112763 is
			// applied to that result followed by the constant xxxxx.z114781. For arguments (a b)
			// the final call is z112763 on (z112779(a), z114781).
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(
				env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(
					env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(
						Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), 
					null, 
					globals).cross(
						Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
						pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z114781.cross(
							Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
				null, 
				globals);

		}
		public UrFlowable matchFunctor(UrSexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,UrEnvironment env, PrologParserData globals)
		{
			// A null check result means the functor is not z112777 and gives the empty stream.
			// Otherwise the arguments after the functor, reached with cdr, are bound.
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777))!=null)return bindArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env, globals);else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public UrFlowable  bindArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,UrEnvironment env, PrologParserData globals)
		{
			// Any argument count other than two is rejected with the empty stream.
			if(exp.Length()==2)
			{
				// Each binding step reassigns cframe and advances exp, so the order of these two
				// lines fixes which argument goes to which name.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773,(UrFlowable)exp.car));exp=exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774,(UrFlowable)exp.car));exp=exp.cdr;
				// The filled frame is the solution, and evaluateRule reads it back with getHead.
				return cframe;
			}
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
}
