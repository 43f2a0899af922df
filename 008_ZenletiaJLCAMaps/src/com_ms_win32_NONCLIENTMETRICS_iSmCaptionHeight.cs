/*
 * Rewrites a matched expression into a new call. apply uses MUtils.mmpat to bind the arguments
 * under z118155. evaluate then checks the head of that binding with matchFieldPattern, falling
 * back to matchFallback and finally Evaluator.FALSE. A field match requires
 * WfeHelper.wfeFunctorCheckExpression to accept m18176 and exactly two arguments, which
 * bindFieldArguments binds to m18172 and z118173. Once evaluate adjoins that frame, rewriteField
 * calls m18160 twice for effect and returns m18162 applied to the m18178 result of m18172 and the
 * constant z121133.
 */
using System;
using sexpression = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
using list = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
using Atom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Atom;
using Closure = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
using NetString = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom;
using NetSymbol = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
using Boolean = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.BooleanAtom;

using FlowableEnum = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
using Evaluator = Zenletia.Kablok.Runtime.evaluator.Globals;
using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Mapping = Zenletia.JLCA.Maps;
using MUtils = Zenletia.Kablok.Runtime.matcher.MUtils;
using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;



namespace Zenletia.JLCA.Maps
{
	
	public class com_ms_win32_NONCLIENTMETRICS_iSmCaptionHeight:Closure
	{
		public com_ms_win32_NONCLIENTMETRICS_iSmCaptionHeight(Environment env):base(env){}
		
		public override FlowableEnum apply(list args, FlowableEnum exp, Evaluator globals)
		{
			Environment matchEnv =null;
			// Binds the argument list against the z118155 pattern; evaluate reads z118155 back
			// from the returned environment.
			matchEnv = MUtils.mmpat(Mapping.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, (list)args, env);
            return evaluate(matchEnv, globals);
		}
		
		public FlowableEnum evaluate(Environment env, Evaluator globals)
		{
				sexpression argument = env.lookupVariable(Mapping.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
				FlowableEnum match = null; Frame emptyFrame = PairFrame.nil;
                // Order matters: the field pattern is tried first, and only an empty-stream result
                // lets the fallback or Evaluator.FALSE apply.
                if ((match = matchFieldPattern(argument, emptyFrame, env, globals)) != KStream.theEmptyStream)
                {
                    // Adjoining the matched frame is what makes m18172 and z118173 resolvable in
                    // rewriteField.
                    env = env.adjoin(((Frame)match.getHead()));
                    return rewriteField(env, globals);
                }
                else if ((match = matchFallback(argument, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
                {
                    env = env.adjoin(((Frame)match.getHead()));
                    // When the fallback is taken, list.nil is returned.
                    return list.nil;
                }
                else
                    return Evaluator.FALSE;
		}
		
		public FlowableEnum matchFallback(sexpression expr, Frame cframe, Environment env, Evaluator globals)
		{
			// Returns its input frame unchanged; this branch depends on PairFrame.nil being
			// distinct from KStream.theEmptyStream.
			return cframe;
		;}
		
		public FlowableEnum rewriteField(Environment env, Evaluator globals)
		{
			// Calls m18160 on a list built from m21042 and forces every solution. The value is not
			// kept, so only the effect matters, and it precedes the z121043 call.
			env.lookupVariable(Mapping.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(Mapping.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21042).cross(list.consFunc, list.nil), null, globals).forceAllSolutions();
		env.lookupVariable(Mapping.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(Mapping.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z121043).cross(list.consFunc, list.nil), null, globals).forceAllSolutions();
			// Applies m18178 to a list from m18172 and crosses the result with consFunc onto a
			// list holding z121133. m18162 is applied to that, and the stream is returned without
			// forcing.
			return env.lookupVariable(Mapping.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(Mapping.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(Mapping.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(list.consFunc, list.nil), null, globals).cross(list.consFunc, Mapping.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z121133.cross(list.consFunc, list.nil)), null, globals);
		}
		
		public FlowableEnum matchFieldPattern(sexpression exp, Frame cframe, Environment env, Evaluator globals)
		{
            // A non-null result means the m18176 check passed, and its cdr, the arguments after
            // the head, goes to bindFieldArguments.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Mapping.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null)
				return bindFieldArguments(((list)exp).cdr, cframe, env, globals);
            else
				return (FlowableEnum)KStream.theEmptyStream;
		}
		
		public FlowableEnum bindFieldArguments(list exp, Frame cframe, Environment env, Evaluator globals)
		{
            // Only a two-element argument list binds; any other length, such as 1 or 3, returns
            // theEmptyStream.
            if (exp.Length() == 2)
            {
				// addBinding yields a new frame each time, so cframe is reassigned; the first
				// argument is bound to m18172 and the second to z118173.
				cframe = cframe.addBinding(new Binding(Mapping.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, (FlowableEnum)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Mapping.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, (FlowableEnum)exp.car));
				exp = exp.cdr;
				// Returned as the match, and evaluate casts its getHead() to Frame.
				return cframe;
            }
            else
				return (FlowableEnum)KStream.theEmptyStream;
		}
		
	}
}
