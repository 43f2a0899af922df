/*
 * Handles one call form and rewrites it. apply builds an environment with MUtils.mmpat from m12756
 * and the arguments, and body reads m12756 back from it. body then matches the head of that value
 * against a z112789 functor that wraps a single z112777 form with two parts. On a match, the bound
 * parts join the environment and translate runs three calls for their effects before it builds and
 * returns a nested call result. Otherwise body falls back to matchAny.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using VarNames = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx;
using Symbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx;
namespace Zenletia.JLCA.Maps
{
	
	public class com_ms_win32_Lz32_LZDone:ClosureAtom
	{
		public com_ms_win32_Lz32_LZDone(Environment env):base(env)
		{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment threadEnv = null;
			
			threadEnv = MUtils.mmpat(
                        VarNames.m12756,
                        args,
                        env
                        );
			
			return body(threadEnv, globals);
		}
		
		public Flowable body(Environment env, Globals globals)
		{
			Sexp head;
			Flowable match;
			Frame emptyFrame;
			
			// Only the head of the value bound to m12756 goes through the pattern.
			head = env.lookupVariable(VarNames.m12756).getHead();
			match = null;
			emptyFrame = PairFrame.nil;
			// The matched frame's head is adjoined so translate can look up z112773 and m12774. If
			// the call pattern fails, matchAny returns the empty frame it is given. The result is
			// then Compound.nil, unless that frame compares equal to the empty stream, in which
			// case it is Globals.FALSE.
			if ((match = matchCall(head, emptyFrame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)match.getHead());
				return translate(env, globals);
			}
			else
				if ((match = matchAny(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)match.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		
		public Flowable matchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			// Accepts any expression and adds no bindings, returning the incoming frame unchanged.
			return cframe;
		}
		
		public Flowable translate(Environment env, Globals globals)
		{
			// These three calls run before the returned expression is built, in this order, and
			// their results are dropped. forceAllSolutions makes each one produce its results now.
			// The third passes the z112773 part bound by bindArgumentParts.
			env.lookupVariable(VarNames.z112761).apply(env.lookupVariable(VarNames.m14386).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).forceAllSolutions();
			env.lookupVariable(VarNames.z112761).apply(env.lookupVariable(VarNames.z114387).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).forceAllSolutions();
			env.lookupVariable(VarNames.z114401).apply(env.lookupVariable(VarNames.z112773).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).forceAllSolutions();
			// cross with consFunc puts a value in front of a list, so m12792 receives two items.
			// The first is z112763 applied to (m12764 applied to (z112765 with no arguments),
			// Symbols.m14462). The second is z112793 with no arguments.
			return env.lookupVariable(VarNames.m12792).apply(env.lookupVariable(VarNames.z112763).apply(env.lookupVariable(VarNames.m12764).apply(env.lookupVariable(VarNames.z112765).apply((Compound)Compound.nil, (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, ((Sexp)Symbols.m14462).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(VarNames.z112793).apply((Compound)Compound.nil, (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals);
		}
		
		public Flowable matchCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression returns null when the expression does not carry functor
			// z112789. Otherwise the arguments after the functor (cdr) are matched.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, VarNames.z112789)) != null)
				return matchSingleArgument(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable matchSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one argument is accepted; an empty list or one with two or more items yields
			// the empty stream.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return matchArgument(exp.car, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable matchArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, VarNames.z112777)) != null)
				return bindArgumentParts(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable bindArgumentParts(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The z112777 form must carry exactly two parts. For example, parts a b bind z112773
			// to a and m12774 to b, while one or three parts give the empty stream.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(VarNames.z112773, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(VarNames.m12774, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
	}
}
