/*
 * Rewrites one call expression by pattern matching it against four argument shapes and evaluating
 * a replacement expression for the first shape that fits. apply binds the incoming arguments under
 * the m64544 pattern, and Evaluate reads the expression back from that binding. Evaluate then
 * tries the matchers in a fixed order: nested triple, triple, nested pair, pair, then a catch-all.
 * Each matcher returns either a Frame of variable bindings or KStream.theEmptyStream. A winning
 * frame is adjoined to the environment so that the bound names can be looked up while the result
 * is built. The two nested matchers produce their frames lazily through flatmap, which calls back
 * into call with a numeric label that picks the outer binder.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.JLCA.Maps
{
	/// <summary>
	/// Closure that the runtime applies as a function; all matching and result building runs
	/// through apply, Evaluate and the call dispatcher.
	/// </summary>
	public class com_ms_dll_DllLib_ptrToStruct:ClosureAtom
	{
		/// <summary>
		/// Passes the defining environment to ClosureAtom, which is the env that apply later uses
		/// for pattern binding.
		/// </summary>
		public com_ms_dll_DllLib_ptrToStruct(Environment env):base(env)
		{
		}
		/// <summary>
		/// Binds args to the m64544 pattern with MUtils.mmpat, producing a new environment, and
		/// hands that environment to Evaluate.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment bound = null;
			bound = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64544, args, env);
			return Evaluate(bound, globals);
		}
		/// <summary>
		/// The env parameter shadows the closure's own env, so every lookup here sees the m64544
		/// binding made by apply.
		/// </summary>
		public Flowable Evaluate(Environment env, Globals globals)
		{
			// The head of the m64544 value is the single expression to classify.
			Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64544).getHead();
			Flowable match = null;
			// All matchers start from an empty frame, so a match holds only the bindings its own
			// shape adds.
			Frame initialFrame = PairFrame.nil;
			// Order matters. The nested forms share functor z164561 and the flat forms share
			// z164583, and within each pair only the argument count separates the triple and pair
			// shapes. Trying the more specific shape first keeps each branch's bindings complete.
			// Only the head of the match stream is used, so at most one binding frame is taken.
			if((match = MatchNestedTripleCall(expr, initialFrame, env, globals))!=KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)match.getHead());
				return EvaluateNestedTripleCall(env, globals);
			}
			else if((match = MatchTripleCall(expr, initialFrame, env, globals))!=KStream.theEmptyStream)
			{
				// Adjoining the frame makes z164573, m64556, z164557, m64558 and z164703 visible
				// to EvaluateNestedTripleCall.
				env = env.adjoin((Frame)match.getHead());
				// Applies z164631 with no arguments; the three bound arguments are not passed on.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164631).apply(Compound.nil, null, globals);
			}
			else if((match = MatchNestedPairCall(expr, initialFrame, env, globals))!=KStream.theEmptyStream)
			{
				// The nested pair frame binds z164573 and m64556 from the inner compound and
				// z164557 and m64558 from the two outer arguments.
				env = env.adjoin((Frame)match.getHead());
				// Builds the same result as the tail of EvaluateNestedTripleCall, but without its
				// two preliminary calls. z164563 receives two arguments: z164579 of (m64566 of
				// z164573, m14094), and z164565 of (m64656 of (m64548 of z18107, m64566 of
				// m64558), m64566 of z164557). Each argument list is built by crossing values with
				// Compound.consFunc and ending in Compound.nil.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164563).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164579).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64566).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164573).cross((InternalFunction)Compound.consFunc,Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxxx.m14094).cross((InternalFunction)Compound.consFunc,Compound.nil)), null, globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164565).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64656).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64548).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxxx.z18107).cross((InternalFunction)Compound.consFunc,Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64566).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64558).cross((InternalFunction)Compound.consFunc,Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc,Compound.nil)), null, globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64566).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164557).cross((InternalFunction)Compound.consFunc,Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc,Compound.nil)), null, globals).cross((InternalFunction)Compound.consFunc,Compound.nil)), null, globals);
			}
			else if((match = MatchPairCall(expr, initialFrame, env, globals))!=KStream.theEmptyStream)
			{
				// The pair frame binds z164557 to the first argument and m64558 to the second.
				env = env.adjoin((Frame)match.getHead());
				// Applies m64584 to five arguments: TRUE; z164585 of the results of m64586 and
				// m64660; m14094; z164587 of two z164661 calls; and m64548 of m4976. The two
				// z164661 calls differ only in the value passed to MUtils.theexecuting (m64558
				// first, z164557 second) and in the symbol given to m64548 (z18107 first, m14098
				// second).
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64584).apply(((Sexp)Globals.TRUE).cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164585).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64586).apply(Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64660).apply(Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc,Compound.nil)), null, globals).cross((InternalFunction)Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxxx.m14094).cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164587).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164661).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64662).apply(Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164663).apply(MUtils.theexecuting(new Compound((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64664,Compound.nil),env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64558)).cross((InternalFunction)Compound.consFunc,Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64548).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxxx.z18107).cross((InternalFunction)Compound.consFunc,Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc,Compound.nil))), null, globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164661).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64662).apply(Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164663).apply(MUtils.theexecuting(new Compound((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64664,Compound.nil),env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164557)).cross((InternalFunction)Compound.consFunc,Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64548).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxxx.m14098).cross((InternalFunction)Compound.consFunc,Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc,Compound.nil))), null, globals).cross((InternalFunction)Compound.consFunc,Compound.nil)), null, globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64548).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxxx.m4976).cross((InternalFunction)Compound.consFunc,Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc,Compound.nil))))), null, globals);
			}
			else if((match = MatchAny(expr, PairFrame.nil, env, globals))!=KStream.theEmptyStream)
			{
				// Catch-all branch: any expression that fits none of the four shapes evaluates to
				// Compound.nil.
				env = env.adjoin((Frame)match.getHead());
				return Compound.nil;
			}
			else return Globals.FALSE;
		}
		/// <summary>
		/// Accepts any expression by returning the incoming frame unchanged.
		/// </summary>
		public Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable MatchPairCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression returns null when the functor is not z164583. Otherwise
			// the cdr of the returned compound is the argument list that is passed to the binder.
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164583))!=null) return BindPairArguments(((Compound)exp).cdr,cframe,env,globals);
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Succeeds only for exactly two arguments. With three or more, the triple matcher has
		/// already had its turn, and any other count yields the empty stream.
		/// </summary>
		public Flowable BindPairArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp.Length()==2)
			{
				// Each addBinding result is reassigned, so the frame accumulates z164557 and then
				// m64558.
				cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164557,(Flowable)exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64558,(Flowable)exp.car));
				exp=exp.cdr;
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same functor test as MatchNestedTripleCall. Reaching this matcher means the nested
		/// triple shape has already failed for this expression.
		/// </summary>
		public Flowable MatchNestedPairCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164561))!=null) return MatchNestedPairArguments(((Compound)exp).cdr,cframe,env,globals);
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches the first argument as an inner m64576 compound, then requires the remaining
		/// arguments to form an outer pair. For example, args ((m64576 a b) c d) give a frame with
		/// z164573=a, m64556=b, z164557=c and m64558=d.
		/// </summary>
		public Flowable MatchNestedPairArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// An empty argument list has no inner compound to match, so it fails at once.
			if(exp!=Compound.nil)
			{
				// Yields the inner frame or the empty stream; flatmap over the empty stream
				// produces no frames.
				Flowable innerMatches=MatchInnerPair(exp.car,cframe,env,globals);
				com_ms_dll_DllLib_ptrToStruct self=this;
				// Label 1 routes the callback to BindOuterPair inside call.
				int label=1;
				// The state array carries the remaining arguments, the environment and the globals
				// to call, in the slot order that call casts them back from.
				object[] state=new object[3];
				state[0]=exp.cdr;
				state[1]=env;
				state[2]=globals;
				// Each inner frame is passed to call as arg, so the outer bindings extend that
				// frame rather than the original cframe.
				return innerMatches.flatmap(new GenericInternalFunction(self,label,state));
			}
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Reached only through call with label 1. It needs exactly two outer arguments after the
		/// inner compound.
		/// </summary>
		public Flowable BindOuterPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp.Length()==2)
			{
				cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164557,(Flowable)exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64558,(Flowable)exp.car));
				exp=exp.cdr;
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires the first outer argument to be a compound with functor m64576.
		/// </summary>
		public Flowable MatchInnerPair(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64576))!=null) return BindInnerPair(((Compound)exp).cdr,cframe,env,globals);
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds the inner compound's two arguments to z164573 and m64556; any other count fails.
		/// </summary>
		public Flowable BindInnerPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp.Length()==2)
			{
				cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164573,(Flowable)exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64556,(Flowable)exp.car));
				exp=exp.cdr;
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Shares functor z164583 with MatchPairCall and is distinguished from it only by
		/// BindTripleArguments requiring three arguments.
		/// </summary>
		public Flowable MatchTripleCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164583))!=null) return BindTripleArguments(((Compound)exp).cdr,cframe,env,globals);
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// For args (a b c), binds z164557=a, m64558=b and z164703=c.
		/// </summary>
		public Flowable BindTripleArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp.Length()==3)
			{
				cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164557,(Flowable)exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64558,(Flowable)exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164703,(Flowable)exp.car));
				exp=exp.cdr;
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Runs two calls for their effects before building the same z164563 expression as the
		/// nested pair branch.
		/// </summary>
		public Flowable EvaluateNestedTripleCall(Environment env, Globals globals)
		{
			// m65682 gets z164703, the third outer argument, as its only argument.
			// forceAllSolutions runs the resulting stream through, and its values are dropped.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m65682).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164703).cross((InternalFunction)Compound.consFunc,Compound.nil), null, globals).forceAllSolutions();
			// m65480 is called with no arguments and forced in the same way, after the m65682
			// call.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m65480).apply(Compound.nil, null, globals).forceAllSolutions();
			// The returned value is built from z164573, m64558 and z164557 in the same way as in
			// the nested pair branch of Evaluate.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164563).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164579).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64566).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164573).cross((InternalFunction)Compound.consFunc,Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxxx.m14094).cross((InternalFunction)Compound.consFunc,Compound.nil)), null, globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164565).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64656).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64548).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxxx.z18107).cross((InternalFunction)Compound.consFunc,Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64566).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64558).cross((InternalFunction)Compound.consFunc,Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc,Compound.nil)), null, globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64566).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164557).cross((InternalFunction)Compound.consFunc,Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc,Compound.nil)), null, globals).cross((InternalFunction)Compound.consFunc,Compound.nil)), null, globals);
		}
		/// <summary>
		/// Tried first by Evaluate. It fails fast when the functor is not z164561.
		/// </summary>
		public Flowable MatchNestedTripleCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164561))!=null) return MatchNestedTripleArguments(((Compound)exp).cdr,cframe,env,globals);
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Mirrors MatchNestedPairArguments except for label 0. For example, args ((m64576 a b) c d
		/// e) give z164573=a, m64556=b, z164557=c, m64558=d and z164703=e.
		/// </summary>
		public Flowable MatchNestedTripleArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp!=Compound.nil)
			{
				Flowable innerMatches=MatchInnerPairOfTriple(exp.car,cframe,env,globals);
				com_ms_dll_DllLib_ptrToStruct self=this;
				// Label 0 routes the callback to BindOuterTriple inside call.
				int label=0;
				object[] state=new object[3];
				state[0]=exp.cdr;
				state[1]=env;
				state[2]=globals;
				return innerMatches.flatmap(new GenericInternalFunction(self,label,state));
			}
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Reached only through call with label 0. Four outer arguments, or two, fail here; two
		/// then match later as a nested pair.
		/// </summary>
		public Flowable BindOuterTriple(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp.Length()==3)
			{
				cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164557,(Flowable)exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64558,(Flowable)exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164703,(Flowable)exp.car));
				exp=exp.cdr;
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Applies the same inner-compound test as MatchInnerPair, on behalf of the nested triple
		/// matcher.
		/// </summary>
		public Flowable MatchInnerPairOfTriple(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64576))!=null) return BindInnerPairOfTriple(((Compound)exp).cdr,cframe,env,globals);
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds the same two names as BindInnerPair, so both nested shapes expose the inner
		/// arguments under z164573 and m64556.
		/// </summary>
		public Flowable BindInnerPairOfTriple(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp.Length()==2)
			{
				cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164573,(Flowable)exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64556,(Flowable)exp.car));
				exp=exp.cdr;
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Callback entry used by GenericInternalFunction during flatmap. arg is one frame from the
		/// inner match, and state holds the remaining arguments, env and globals in that order.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result=null;
			// Only labels 0 and 1 are issued in this class.
			switch(label)
			{
				// Nested triple case: the remaining arguments must number three.
				case 0:
					result=BindOuterTriple((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
					break;
				// Nested pair case: the remaining arguments must number two.
				case 1:
					result=BindOuterPair((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
					break;
			}
			// Stays null for any label other than 0 or 1.
			return result;
		}
	}
}
