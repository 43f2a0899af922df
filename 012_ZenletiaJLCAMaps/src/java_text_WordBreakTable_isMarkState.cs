/*
 * Tests one argument expression against a nested shape, a simple shape and a catch-all, in that
 * order, and runs the code tied to the first that matches. apply puts the incoming arguments under
 * z146341, and Evaluate reads the expression from there. A matcher signals a miss with
 * KStream.theEmptyStream and a hit with a frame of pattern bindings. That frame is adjoined to the
 * environment before the branch's closure (z146353 or z146371) is called with no arguments. The
 * nested shape is matched in two steps joined by flatmap, and the second step comes back through
 * call with label 0.
 */
namespace Zenletia.JLCA.Maps
{
	using System;

	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	using MUtils = Zenletia.Kablok.Runtime.matcher.MUtils;
	using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;
	using GenericInternalFunction = Zenletia.Kablok.Runtime.utils.GenericInternalFunction;
	using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
	using DelayedCallInterface = Zenletia.Kablok.Runtime.utils.DelayedCallInterface;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;

	using Symbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx;


	public class java_text_WordBreakTable_isMarkState:ClosureAtom
	{
		public java_text_WordBreakTable_isMarkState(Environment env):base(env)
		{
			return ;
		}
		public override Flowable  apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env=null;
			env=MUtils.mmpat(Symbols.z146341, args, this.env);
			return Evaluate(env, globals);
		}
		public Flowable Evaluate(Environment env, Globals globals)
		{
			Sexp exp=((Sexp)env.lookupVariable(Symbols.z146341).getHead());
			Flowable ret_stream=null;Frame cframe=PairFrame.nil;
			// The nested shape is checked before the simple one, and the catch-all comes last. The
			// first non-empty result wins.
			if (KStream.theEmptyStream != (ret_stream = MatchNestedPattern(exp, cframe, env, globals)))
			{
				// Only the first frame of the stream is used; any further frames from the nested
				// match are not used.
				env=env.adjoin((Frame)ret_stream.getHead());
				return env.lookupVariable(Symbols.z146353).apply(Compound.nil, null, globals);
			}
			else if (KStream.theEmptyStream != (ret_stream = MatchSimplePattern(exp, cframe, env, globals)))
			{
				env=env.adjoin((Frame)ret_stream.getHead());
				return env.lookupVariable(Symbols.z146371).apply(Compound.nil, null, globals);
			}
			else if (KStream.theEmptyStream != (ret_stream = MatchAny(exp, PairFrame.nil, env, globals)))
			{
				env=env.adjoin((Frame)ret_stream.getHead());
				return Compound.nil;
			}
			// Returned only when none of the three matchers produced a frame.
			return Globals.FALSE;
		}
		public Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			// Adds no bindings and returns the frame passed in, which Evaluate passes as
			// PairFrame.nil.
			return cframe;
		}
		public Flowable MatchSimplePattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp res;
			// A null result means exp lacks the functor m46370. Otherwise the cdr of the result
			// holds the arguments.
			if (null != (res = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m46370)))
			{
				return BindSimpleArgument(((Compound)res).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable BindSimpleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one argument is accepted and bound to z146555. An empty list or two or more
			// arguments fail.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe=cframe.addBinding(new Binding(Symbols.z146555, ((Flowable)exp.car)));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchNestedPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp res;
			if (null != (res = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.z146367)))
			{
				return MatchNestedArguments(((Compound)res).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchNestedArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				var s = MatchInnerPattern(exp.car, cframe, env, globals);
				var l = this;
				int label = 0;
				// The state array order (rest of the arguments, env, globals) is what call casts
				// back, index by index.
				object[] state = new object[]{exp.cdr, env, globals};
				InternalFunction fn = new GenericInternalFunction(l, label, state);
				// flatmap sends every frame from the inner match through BindRemainder. For an
				// inner term with arguments p and q followed by r, the result binds m46360=p,
				// z146361=q and z146555=r.
				var res = s.flatmap(fn);
				return res;
			}
			return KStream.theEmptyStream;
		}
		public Flowable BindRemainder(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe=cframe.addBinding(new Binding(Symbols.z146555, ((Flowable)exp.car)));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchInnerPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp res;
			if (null != (res = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m46364)))
			{
				return BindInnerArguments(((Compound)res).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable BindInnerArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Both arguments are needed: the first goes to m46360, the second to z146361. Any
			// other count yields the empty stream.
			if (2 == exp.Length())
			{
				cframe=cframe.addBinding(new Binding(Symbols.m46360, ((Flowable)exp.car)));
				exp = exp.cdr;
				cframe=cframe.addBinding(new Binding(Symbols.z146361, ((Flowable)exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public override Flowable  call(int label, object[] state, Sexp arg)
		{
			Flowable res=null;
			// Label 0 is the only case; other labels return null.
			switch (label)
			{
					case 0: 
					{
						// The frame arriving as arg already holds the inner bindings, and
						// BindRemainder adds z146555 to it.
						res=BindRemainder(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
						break;
					}
			}
			return res;
		}
	}
}
