/*
 * Matches one argument expression against three shapes in a fixed order and runs the code bound to
 * the first shape that fits. apply binds the incoming arguments to z146341, and Evaluate reads the
 * expression back from that variable. Each matcher returns either KStream.theEmptyStream for a
 * miss or a frame of bindings. On a hit the frame is adjoined to the environment before the
 * branch's closure is looked up and applied. The nested matcher finishes through flatmap, so its
 * second step re-enters this object through call with label 0.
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


	public class java_text_WordBreakTable_isEndState:ClosureAtom
	{
		public java_text_WordBreakTable_isEndState(Environment env):base(env)
		{
			return ;
		}
		public override Flowable  apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env=null;
			env=MUtils.mmpat(Symbols.z146341, args, this.env);
			return Evaluate(env, globals);
		}
		public Flowable  Evaluate(Environment env, Globals globals)
		{
			Sexp exp=((Sexp)env.lookupVariable(Symbols.z146341).getHead());
			Flowable ret_stream=null;Frame cframe=PairFrame.nil;
			// The order matters: the nested shape is tried first, then the simple shape, then the
			// catch-all, and only the first matcher that does not return the empty stream decides
			// the result.
			if (KStream.theEmptyStream != (ret_stream = MatchNestedPattern(exp, cframe, env, globals)))
			{
				// Only the head of the returned stream is adjoined. If the nested match yielded
				// several frames, the later ones are not used.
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
			// Reached only when every matcher returned the empty stream.
			return Globals.FALSE;
		}
		public Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			// Binds nothing and returns the frame it was given, which Evaluate passes as
			// PairFrame.nil.
			return cframe;
		}
		public Flowable MatchSimplePattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp res;
			// wfeFunctorCheckExpression returns null when exp does not carry the functor m46370.
			// Otherwise the cdr of its result is the argument list.
			if (null != (res = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m46370)))
			{
				return BindSimpleArgument(((Compound)res).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable BindSimpleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires exactly one argument. For (x), z146555 is bound to x, while () or (x y)
			// give the empty stream.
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
				// The order in the state array (remaining arguments, then env, then globals) must
				// match the casts in call.
				object[] state = new object[]{exp.cdr, env, globals};
				InternalFunction fn = new GenericInternalFunction(l, label, state);
				// Each frame from the inner match is extended by BindRemainder, so a miss in
				// either step yields no frame. For example, for an inner term with arguments a and
				// b followed by x, the frame binds m46360=a, z146361=b and z146555=x.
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
			// Needs exactly two arguments: the first is bound to m46360 and the second to z146361.
			// One or three arguments give the empty stream.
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
			// Only label 0 is handled; any other label returns null.
			switch (label)
			{
					case 0: 
					{
						// arg is the frame from the inner match, so z146555 is added on top of its
						// m46360 and z146361 bindings.
						res=BindRemainder(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
						break;
					}
			}
			return res;
		}
	}
}
