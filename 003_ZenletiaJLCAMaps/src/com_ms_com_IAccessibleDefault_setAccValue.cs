/*
 * Rewrites a matched call into a new call expression. apply binds the incoming arguments to Input,
 * and m15198 then tests the head of Input against three patterns in order. The patterns are an
 * instance call whose first argument is a target pair, an empty call with two arguments, and a
 * catch-all. The first pattern that yields a frame of bindings decides the output. The
 * instance-call matcher hands its remaining arguments to call, which the flatmap reaches through a
 * GenericInternalFunction with label 0.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.JLCA.Maps
{
	public class com_ms_com_IAccessibleDefault_setAccValue : ClosureAtom
	{
		public com_ms_com_IAccessibleDefault_setAccValue(Environment env)
			: base(env)
		{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment bound = null;
			// The closure's own environment is the base for the pattern match, and the bound
			// result replaces it as the env that m15198 sees.
			bound = MUtils.mmpat(MapSymbols.Vars.Input, args, env);
			return m15198(bound, globals);
 		}

		public Flowable m15198(Environment env, Globals globals)
		{
			// Each branch matches this same head, starting from an empty frame. Bindings from a
			// branch that fails therefore never reach a later branch.
			Sexp exp00 = env.lookupVariable(MapSymbols.Vars.Input).getHead();
			Flowable _b115204 = null;
			Frame _c115204 = PairFrame.nil;
			// Instance-call branch. For example, (InstanceCallFunctor (TargetFunctor t T) c v)
			// binds Target=t, TargetType=T, ChildId=c and Value=v. TargetType is bound but not
			// used in the result.
			if((_b115204 = z115203(exp00, _c115204, env, globals)) != KStream.theEmptyStream)
			{
				// Only the first frame in the match stream is adjoined, so any further matches are
				// ignored.
				env = env.adjoin((Frame)_b115204.getHead());
				// Builds a call on a member access made from the converted Target and MemberName.
				// Its arguments are the converted ChildId and Value, in that order.
				return env.lookupVariable(MapSymbols.Vars.BuildCall).apply(env.lookupVariable(MapSymbols.Vars.BuildMemberAccess).apply(env.lookupVariable(MapSymbols.Vars.Convert).apply(env.lookupVariable(MapSymbols.Vars.Target).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, MapSymbols.Atoms.MemberName.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(MapSymbols.Vars.BuildArguments).apply(env.lookupVariable(MapSymbols.Vars.Convert).apply(env.lookupVariable(MapSymbols.Vars.ChildId).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(MapSymbols.Vars.Convert).apply(env.lookupVariable(MapSymbols.Vars.Value).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
			}
			else if((_b115204 = z115205(exp00, _c115204, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)_b115204.getHead());
				// Empty-call branch. It invokes MemberName on the wrapped current instance with
				// FALSE as the leading flag. Each argument is passed through ConvertExecuting and
				// then cast to ChildIdType or ValueType, and the ResultType reference goes last.
				return env.lookupVariable(MapSymbols.Vars.BuildInvocation).apply(Globals.FALSE.cross(Compound.consFunc, env.lookupVariable(MapSymbols.Vars.WrapTarget).apply(env.lookupVariable(MapSymbols.Vars.CurrentInstance).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, MapSymbols.Atoms.MemberName.cross(Compound.consFunc, env.lookupVariable(MapSymbols.Vars.BuildArgumentList).apply(env.lookupVariable(MapSymbols.Vars.BuildCast).apply(env.lookupVariable(MapSymbols.Vars.DefaultOptions).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(MapSymbols.Vars.ConvertExecuting).apply(MUtils.theexecuting(new Compound(MapSymbols.Vars.Executing, Compound.nil), env.lookupVariable(MapSymbols.Vars.ChildId)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(MapSymbols.Vars.TypeReference).apply(MapSymbols.Atoms.ChildIdType.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(MapSymbols.Vars.BuildCast).apply(env.lookupVariable(MapSymbols.Vars.DefaultOptions).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(MapSymbols.Vars.ConvertExecuting).apply(MUtils.theexecuting(new Compound(MapSymbols.Vars.Executing, Compound.nil), env.lookupVariable(MapSymbols.Vars.Value)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(MapSymbols.Vars.TypeReference).apply(MapSymbols.Atoms.ValueType.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(MapSymbols.Vars.TypeReference).apply(MapSymbols.Atoms.ResultType.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))))), null, globals);
			}
			else if((_b115204 = m15206(exp00, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)_b115204.getHead());
				// The catch-all match produces the empty list instead of a rewritten call.
				return Compound.nil;
			}
			// FALSE is the result when none of the three matchers produced a frame.
			return Globals.FALSE;
		}
		
		public Flowable m15206(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			// Catch-all matcher. It ignores the expression and returns the frame it was given
			// unchanged.
			return cframe;
		}
		
		public Flowable z115205(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The check gives back the expression only when its functor is EmptyCallFunctor,
			// otherwise null. The cdr is the argument list.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, MapSymbols.Vars.EmptyCallFunctor)) !=null)
				return m15204(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		public Flowable m15204(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires exactly two arguments, bound by position. (c v) binds ChildId=c and
			// Value=v, while (c) or (c v w) returns the empty stream.
			if(exp.Length() == 2)
			{
				
				cframe = cframe.addBinding(new Binding(MapSymbols.Vars.ChildId, exp.car));
				exp = exp.cdr;
				
				cframe = cframe.addBinding(new Binding(MapSymbols.Vars.Value, exp.car));
				exp = exp.cdr;
				
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable z115203(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Same functor check as z115205, but for InstanceCallFunctor.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, MapSymbols.Vars.InstanceCallFunctor)) !=null)
				return m15202(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable m15202(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// An empty argument list fails at once, because a target element is required first.
			if( exp != Compound.nil)
			{
				// Only the first argument is matched here. The rest is matched later, once for
				// each frame this produces.
				Flowable _b115200 = z115201(exp.car, cframe, env, globals);
				com_ms_com_IAccessibleDefault_setAccValue _o = this;
				int _l = 0;
				object[] _RES = new object[3];
				_RES[0] = exp.cdr;
				_RES[1] = env;
				_RES[2] = globals;
				object[] _FIXED = _RES;
				// Label 0 plus this state array makes the flatmap call back into call for every
				// target frame. The resulting frames carry the Target bindings together with
				// ChildId and Value.
				GenericInternalFunction _gInFunc = new GenericInternalFunction(_o, _l, _FIXED);
				Flowable R = _b115200.flatmap(_gInFunc);
				return R;
			}
			else
				return KStream.theEmptyStream;
		}

		public Flowable z115199(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Same positional two-argument rule as m15204. Here it extends a frame that already
			// holds Target and TargetType.
			if(exp.Length() == 2)
			{
				
				cframe = cframe.addBinding(new Binding(MapSymbols.Vars.ChildId, exp.car));
				exp = exp.cdr;
				
				cframe = cframe.addBinding(new Binding(MapSymbols.Vars.Value, exp.car));
				exp = exp.cdr;
				
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable z115201(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, MapSymbols.Vars.TargetFunctor)) !=null)
				return m15200(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		public Flowable m15200(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// A target element must have exactly two parts, bound as Target and then TargetType.
			if(exp.Length() == 2)
			{
				
				cframe = cframe.addBinding(new Binding(MapSymbols.Vars.Target, exp.car));
				exp = exp.cdr;
				
				cframe = cframe.addBinding(new Binding(MapSymbols.Vars.TargetType, exp.car));
				exp = exp.cdr;
				
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable tmp = null;
			// Label 0 is the only label handled. Any other label leaves tmp null.
			switch (label)
			{
				case 0: 
				{
					// The state casts follow the order in which m15202 filled the array. arg is
					// one frame from the target match.
					tmp = z115199((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				}
			}
			return tmp;
		} 
		
	}
}
