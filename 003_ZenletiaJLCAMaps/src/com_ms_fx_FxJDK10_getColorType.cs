/*
 * Picks one of three outcomes for a single argument by trying a fixed series of structural
 * patterns on it, in order, and acting on the first that matches. apply binds the argument under
 * xxxx.m8, and evaluateClauses reads it back. It then tries an operand-list form (functor
 * xxxx.z131) and a single-operand form (functor xxxx.m34), each first tested with xxxxx.z1105 and
 * then with xxxxx.z1121. Every matcher returns either KStream.theEmptyStream for no match or a
 * Frame of bindings, and multi-valued results continue through flatmap callbacks that re-enter
 * call with an integer label. A list match invokes the function bound to xxxx.m12 and a
 * single-operand match invokes xxxx.z135; otherwise the result is Compound.nil or Globals.FALSE.
 */
namespace Zenletia.JLCA.Maps
{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	
	using System;

	using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx;
	using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxxx;
	
	
	/// <summary>
	/// Each match method takes the expression, the frame of bindings built so far, the environment
	/// and globals, and returns either the empty stream or the extended frame.
	/// </summary>
	public class com_ms_fx_FxJDK10_getColorType:ClosureAtom
	{
		/// <summary>
		/// The stored env becomes the parent environment that apply binds the arguments into.
		/// </summary>
		public com_ms_fx_FxJDK10_getColorType(Environment env) : base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			// exp is ignored: only args and the stored environment reach mmpat, and
			// evaluateClauses expects the result to bind xxxx.m8.
			env = MUtils.mmpat(xxxx.m8, args, this.env);
			return evaluateClauses(env , globals);
		}
		public Flowable evaluateClauses(Environment env , Globals globals)
		{
			// getHead takes the first element of the value bound to xxxx.m8, and every clause
			// below matches against that one value.
			Sexp tmp199=(env.lookupVariable(xxxx.m8).getHead());
			Flowable result=null;
			Frame cframe = PairFrame.nil;
			// Clauses run in a fixed order and the first non-empty result wins, so a list form
			// that passes the z1105 test never reaches the z1121 list clause.
			if((result=matchOperandListFirst(tmp199, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Only the first frame of the result stream is used; adjoining it makes the
				// bindings from the match visible to the function called next.
				env = env.adjoin ((Frame)result.getHead ());
				// The function is looked up in the adjoined environment and called with an empty
				// argument list.
				return env.lookupVariable(xxxx.m12).apply(Compound.nil, null, globals);
			}
			else if((result=matchSingleOperandFirst(tmp199, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin ((Frame)result.getHead ());
				// A single-operand match dispatches to xxxx.z135 instead of xxxx.m12, again with
				// no arguments.
				return env.lookupVariable(xxxx.z135).apply(Compound.nil, null, globals);
			}
			else if((result=matchOperandListSecond(tmp199, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin ((Frame)result.getHead ());
				return env.lookupVariable(xxxx.m12).apply(Compound.nil, null, globals);
			}
			else if((result=matchSingleOperandSecond(tmp199, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin ((Frame)result.getHead ());
				return env.lookupVariable(xxxx.z135).apply(Compound.nil, null, globals);
			}
			else if((result=matchAnything(tmp199, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// matchAnything hands back the nil frame unchanged, so this clause yields
				// Compound.nil whenever that frame differs from the empty stream, and
				// Globals.FALSE is reached only otherwise.
				env = env.adjoin ((Frame)result.getHead ());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		/// <summary>
		/// Ignores expr and env and succeeds with the frame it was given.
		/// </summary>
		public Flowable matchAnything(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable matchSingleOperandSecond(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable match2885;
			// wfeFunctorCheckExpression gives a non-null compound when exp has functor xxxx.m34,
			// and its cdr holds the operands.
			if((match2885=WfeHelper.wfeFunctorCheckExpression(exp,xxxx.m34)) != null)
				return matchSingleOperandArgsSecond(((Compound)match2885).cdr,cframe,env,globals) ;
			else
				return KStream.theEmptyStream;
		}
		public Flowable matchSingleOperandArgsSecond(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one operand is required: (m34 t) passes, while (m34) and (m34 t u) give the
			// empty stream.
			if((exp!=Compound.nil)&&(exp.cdr==Compound.nil))
				return checkDeclaringTypeSingleSecond(bindDeclaringTypeSingleSecond(exp.car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Turns the test result into match or no match. An empty stream fails, and a singleton
		/// passes the bound frame on unless it is Globals.FALSE. A longer stream is flatmapped
		/// through call label 5, which keeps the frame once for each non-FALSE element.
		/// </summary>
		public Flowable checkDeclaringTypeSingleSecond(Flowable matchresult, Environment env, Globals globals)
		{
			if(matchresult==KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable tmp201=null;
				// The test runs in an environment extended by the candidate frame, so it can read
				// the operand bound to xxxx.m76.
				tmp201 = testDeclaringTypeSingleSecond(env.adjoin ((Frame)matchresult), globals);
				if(tmp201==KStream.theEmptyStream)
					tmp201=KStream.theEmptyStream;
				else if(tmp201.isSingletonStream())
					if(tmp201!=Globals.FALSE)
						tmp201=matchresult;
					else
						tmp201=KStream.theEmptyStream;
				else
					tmp201 = tmp201.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 5, new object[]{matchresult}));
				return tmp201;
			}
		}
		public Flowable testDeclaringTypeSingleSecond(Environment env, Globals globals)
		{
			// Calls the function bound to xxxx.z1103 on a two-element list built with cross and
			// Compound.consFunc: the value of xxxx.m76, and the result of applying xxxx.m104 to
			// the one-element list (xxxxx.z1121).
			return env.lookupVariable(xxxx.z1103).apply(env.lookupVariable(xxxx.m76).cross(Compound.consFunc, env.lookupVariable(xxxx.m104).apply(((Sexp)xxxxx.z1121).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		/// <summary>
		/// Binding always succeeds; the check step decides whether the frame survives.
		/// </summary>
		public Flowable bindDeclaringTypeSingleSecond(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(xxxx.m76, exp));;
			return cframe;
		}
		/// <summary>
		/// Operand-list clause with functor xxxx.z131, tested against xxxxx.z1121.
		/// </summary>
		public Flowable matchOperandListSecond(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable match2884;
			if((match2884=WfeHelper.wfeFunctorCheckExpression(exp,xxxx.z131)) != null)
				return matchOperandsSecond(((Compound)match2884).cdr,cframe,env,globals) ;
			else
				return KStream.theEmptyStream;
		}
		public Flowable matchOperandsSecond(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// An empty operand list fails. Otherwise the first operand must match the xxxx.m24
			// form, and each frame it yields reaches call label 4 together with the saved
			// remaining operands, env and globals.
			if((exp!=Compound.nil))
				return matchOperandSecond(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction((DelayedCallInterface) this, 4, new object[]{exp.cdr, env, globals}));
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Exactly one operand must remain after the first, so the whole list must have exactly two
		/// operands.
		/// </summary>
		public Flowable matchLastOperandSecond(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp!=Compound.nil)&&(exp.cdr==Compound.nil))
				return checkDeclaringTypeListSecond(bindDeclaringTypeListSecond(exp.car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same acceptance rules as the single-operand check, with label 3 filtering multi-valued
		/// results.
		/// </summary>
		public Flowable checkDeclaringTypeListSecond(Flowable matchresult, Environment env, Globals globals)
		{
			if(matchresult==KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable tmp204=null;
				tmp204 = testDeclaringTypeListSecond(env.adjoin ((Frame)matchresult), globals);
				if(tmp204==KStream.theEmptyStream)
					tmp204=KStream.theEmptyStream;
				else if(tmp204.isSingletonStream())
					if(tmp204!=Globals.FALSE)
						tmp204=matchresult;
					else
						tmp204=KStream.theEmptyStream;
				else
					tmp204 = tmp204.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 3, new object[]{matchresult}));
				return tmp204;
			}
		}
		/// <summary>
		/// Same call as testDeclaringTypeSingleSecond; here the frame also carries xxxx.m20 and
		/// xxxx.z121 from the first operand.
		/// </summary>
		public Flowable testDeclaringTypeListSecond(Environment env, Globals globals)
		{
			return env.lookupVariable(xxxx.z1103).apply(env.lookupVariable(xxxx.m76).cross(Compound.consFunc, env.lookupVariable(xxxx.m104).apply(((Sexp)xxxxx.z1121).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable bindDeclaringTypeListSecond(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(xxxx.m76, exp));;
			return cframe;
		}
		/// <summary>
		/// The first operand must be a compound with functor xxxx.m24.
		/// </summary>
		public Flowable matchOperandSecond(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable match2864;
			if((match2864=WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m24)) != null)
				return bindOperandSecond(((Compound)match2864).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable bindOperandSecond(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two arguments are required, bound to xxxx.m20 and xxxx.z121 in order: (m24 a
			// b) gives m20=a and z121=b, while (m24 a) fails.
			if(exp.Length()==2)
			{
				cframe = cframe.addBinding(new Binding(xxxx.m20, exp.car));;
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(xxxx.z121, exp.car));;
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same shape as matchSingleOperandSecond, but tested against xxxxx.z1105 and tried before
		/// either z1121 clause.
		/// </summary>
		public Flowable matchSingleOperandFirst(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable match2883;
			if((match2883=WfeHelper.wfeFunctorCheckExpression(exp,xxxx.m34)) != null)
				return matchSingleOperandArgsFirst(((Compound)match2883).cdr,cframe,env,globals) ;
			else
				return KStream.theEmptyStream;
		}
		public Flowable matchSingleOperandArgsFirst(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp!=Compound.nil)&&(exp.cdr==Compound.nil))
				return checkDeclaringTypeSingleFirst(bindDeclaringTypeSingleFirst(exp.car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Multi-valued test results are filtered through call label 2.
		/// </summary>
		public Flowable checkDeclaringTypeSingleFirst(Flowable matchresult, Environment env, Globals globals)
		{
			if(matchresult==KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable tmp202=null;
				tmp202 = testDeclaringTypeSingleFirst(env.adjoin ((Frame)matchresult), globals);
				if(tmp202==KStream.theEmptyStream)
					tmp202=KStream.theEmptyStream;
				else if(tmp202.isSingletonStream())
					if(tmp202!=Globals.FALSE)
						tmp202=matchresult;
					else
						tmp202=KStream.theEmptyStream;
				else
					tmp202 = tmp202.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 2, new object[]{matchresult}));
				return tmp202;
			}
		}
		/// <summary>
		/// Differs from testDeclaringTypeSingleSecond only in passing xxxxx.z1105 to xxxx.m104.
		/// </summary>
		public Flowable testDeclaringTypeSingleFirst(Environment env, Globals globals)
		{
			return env.lookupVariable(xxxx.z1103).apply(env.lookupVariable(xxxx.m76).cross(Compound.consFunc, env.lookupVariable(xxxx.m104).apply(((Sexp)xxxxx.z1105).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable bindDeclaringTypeSingleFirst(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(xxxx.m76, exp));;
			return cframe;
		}
		/// <summary>
		/// The first clause tried: functor xxxx.z131, tested against xxxxx.z1105.
		/// </summary>
		public Flowable matchOperandListFirst(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable match2882;
			if((match2882=WfeHelper.wfeFunctorCheckExpression(exp,xxxx.z131)) != null)
				return matchOperandsFirst(((Compound)match2882).cdr,cframe,env,globals) ;
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Example: (z131 (m24 a b) t) binds m20=a and z121=b, then label 1 binds m76=t and runs
		/// the test. A third operand leaves two in the rest, which fails.
		/// </summary>
		public Flowable matchOperandsFirst(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp!=Compound.nil))
				return matchOperandFirst(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction((DelayedCallInterface) this, 1, new object[]{exp.cdr, env, globals}));
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds the last operand to xxxx.m76 on top of the first operand's frame, so a passing
		/// match carries all three bindings.
		/// </summary>
		public Flowable matchLastOperandFirst(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp!=Compound.nil)&&(exp.cdr==Compound.nil))
				return checkDeclaringTypeListFirst(bindDeclaringTypeListFirst(exp.car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Label 0 filters multi-valued test results, keeping matchresult for each non-FALSE value.
		/// </summary>
		public Flowable checkDeclaringTypeListFirst(Flowable matchresult, Environment env, Globals globals)
		{
			if(matchresult==KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable tmp200=null;
				tmp200 = testDeclaringTypeListFirst(env.adjoin ((Frame)matchresult), globals);
				if(tmp200==KStream.theEmptyStream)
					tmp200=KStream.theEmptyStream;
				else if(tmp200.isSingletonStream())
					if(tmp200!=Globals.FALSE)
						tmp200=matchresult;
					else
						tmp200=KStream.theEmptyStream;
				else
					tmp200 = tmp200.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 0, new object[]{matchresult}));
				return tmp200;
			}
		}
		public Flowable testDeclaringTypeListFirst(Environment env, Globals globals)
		{
			return env.lookupVariable(xxxx.z1103).apply(env.lookupVariable(xxxx.m76).cross(Compound.consFunc, env.lookupVariable(xxxx.m104).apply(((Sexp)xxxxx.z1105).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable bindDeclaringTypeListFirst(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(xxxx.m76, exp));;
			return cframe;
		}
		/// <summary>
		/// Same rules as matchOperandSecond, feeding the z1105 list path.
		/// </summary>
		public Flowable matchOperandFirst(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable match2867;
			if((match2867=WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m24)) != null)
				return bindOperandFirst(((Compound)match2867).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable bindOperandFirst(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp.Length()==2)
			{
				cframe = cframe.addBinding(new Binding(xxxx.m20, exp.car));;
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(xxxx.z121, exp.car));;
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Dispatch target for the GenericInternalFunction callbacks. label is the integer given
		/// where the callback was created, and state is the object array captured there.
		/// </summary>
		public override Flowable call(int label,  object[] state, Sexp arg)
		{
			Flowable returnValue=null;
			switch(label)
			{
			// Labels 0, 2, 3 and 5 are filters: arg is one element of a test's result stream, and
			// a non-FALSE element returns the saved frame while FALSE returns the empty stream.
			case 0:
				if(arg!=Globals.FALSE)
					returnValue = (Flowable) state[0];
				else
					return KStream.theEmptyStream;
			break;
			// Labels 1 and 4 continue operand-list matching: arg is a frame from the first
			// operand, and state holds the remaining operands, env and globals.
			case 1:
				returnValue = matchLastOperandFirst((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
			break;
			case 2:
				if(arg!=Globals.FALSE)
					returnValue = (Flowable) state[0];
				else
					return KStream.theEmptyStream;
			break;
			case 3:
				if(arg!=Globals.FALSE)
					returnValue = (Flowable) state[0];
				else
					return KStream.theEmptyStream;
			break;
			// Label 4 is the z1121 counterpart of label 1.
			case 4:
				returnValue = matchLastOperandSecond((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
			break;
			case 5:
				if(arg!=Globals.FALSE)
					returnValue = (Flowable) state[0];
				else
					return KStream.theEmptyStream;
			break;
			}
			// A label outside 0 to 5 matches no case and returns null.
			return returnValue;
		}
	}
}
