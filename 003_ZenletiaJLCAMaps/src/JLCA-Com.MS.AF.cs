/*
 * Four closure atoms share one evaluation flow. apply binds the call's arguments into a new
 * environment through MUtils.mmpat under key m18968. Evaluate then takes the head of that binding
 * and tries two rules in turn. Whichever rule matches first has the head of its result adjoined as
 * a frame, and the rule's value is returned; if neither matches, Globals.FALSE is returned. Only
 * com_ms_com_Variant differs: in its first rule it applies a looked-up function rather than
 * returning a variable's value.
 */
namespace Zenletia.JLCA.Maps
{
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.JLCA;

	public class com_ms_com_StdCOMClassObject : ClosureAtom
	{
		 public  com_ms_com_StdCOMClassObject(Environment env) : base(env)
		{
		}

		 /// <summary>
		 /// The environment passed to mmpat is the one captured at construction, so bindings made
		 /// here extend that environment rather than the caller's.
		 /// </summary>
		 public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment extenv = null;
			extenv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m18968,args,env);
			return Evaluate(extenv,globals);
		}

		/// <summary>
		/// The rules are tried in a fixed order, and the first rule that matches decides the
		/// result, so the second rule runs only after the first yields the empty stream.
		/// </summary>
		public Flowable Evaluate(Environment env, Globals globals)
		{
			// The cast throws InvalidCastException if the head of the value bound by apply is not
			// a Sexp.
			Sexp expr = (Sexp) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m18968).getHead();
			Flowable range = null;
			// KStream.theEmptyStream marks "no match"; any other result counts as a match, and its
			// head is taken as the frame of bindings.
			if((range = MatchFirstRule(expr,PairFrame.nil,env,globals)) != KStream.theEmptyStream)
			{
				// Adjoining the match frame makes the rule's bindings visible to the lookup on the
				// next line.
				env = env.adjoin((Frame) range.getHead());
				return (Flowable)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m18972);
			}
			else if((range = MatchSecondRule(expr,PairFrame.nil,env,globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) range.getHead());
				return (Flowable)Compound.nil;
			}
			else 
				return (Flowable)Globals.FALSE;
		}

		/// <summary>
		/// Returns the frame it receives, here PairFrame.nil, without inspecting expr.
		/// </summary>
		public Flowable MatchFirstRule(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;

		/// <summary>
		/// Like MatchFirstRule, hands back the frame it is given.
		/// </summary>
		public Flowable MatchSecondRule(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;

	}

	/// <summary>
	/// Same flow as com_ms_com_StdCOMClassObject: mmpat binding, two ordered rules, then FALSE.
	/// </summary>
	public class com_ms_com_UniStringMarshaller : ClosureAtom
	{
		 public  com_ms_com_UniStringMarshaller(Environment env) : base(env)
		{
		}

		 public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment extenv = null;
			extenv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m18968,args,env);
			return Evaluate(extenv,globals);
		}

		public Flowable Evaluate(Environment env, Globals globals)
		{
			// Reads the head of the value bound under m18968, cast to Sexp as in the other
			// classes.
			Sexp expr = (Sexp) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m18968).getHead();
			Flowable range = null;
			if((range = MatchFirstRule(expr,PairFrame.nil,env,globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) range.getHead());
				return (Flowable)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m18972);
			}
			else if((range = MatchSecondRule(expr,PairFrame.nil,env,globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) range.getHead());
				return (Flowable)Compound.nil;
			}
			else 
				return (Flowable)Globals.FALSE;
		}

		public Flowable MatchFirstRule(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;

		public Flowable MatchSecondRule(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;

	}

	/// <summary>
	/// Same flow again: the first rule returns the value bound under m18972, and the second returns
	/// Compound.nil.
	/// </summary>
	public class com_ms_com_UniStringRef : ClosureAtom
	{
		 public  com_ms_com_UniStringRef(Environment env) : base(env)
		{
		}

		 public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment extenv = null;
			extenv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m18968,args,env);
			return Evaluate(extenv,globals);
		}

		public Flowable Evaluate(Environment env, Globals globals)
		{
			Sexp expr = (Sexp) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m18968).getHead();
			Flowable range = null;
			// Both rules start from the empty frame PairFrame.nil.
			if((range = MatchFirstRule(expr,PairFrame.nil,env,globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) range.getHead());
				return (Flowable)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m18972);
			}
			else if((range = MatchSecondRule(expr,PairFrame.nil,env,globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) range.getHead());
				return (Flowable)Compound.nil;
			}
			else 
				return (Flowable)Globals.FALSE;
		}

		public Flowable MatchFirstRule(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;

		public Flowable MatchSecondRule(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;

	}

	/// <summary>
	/// Follows the shared flow, except that its first rule calls a function instead of returning a
	/// bound value.
	/// </summary>
	public class com_ms_com_Variant : ClosureAtom
	{
		 public  com_ms_com_Variant(Environment env) : base(env)
		{
		}

		 public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment extenv = null;
			extenv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m18968,args,env);
			return Evaluate(extenv,globals);
		}

		public Flowable Evaluate(Environment env, Globals globals)
		{
			Sexp expr = (Sexp) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m18968).getHead();
			Flowable range = null;
			if((range = MatchFirstRule(expr,PairFrame.nil,env,globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) range.getHead());
				// Looks up m18994 in the extended environment and applies it to the list built by
				// crossing the constant m4976 with consFunc and Compound.nil, passing null for
				// exp.
				return (Flowable)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m18994).apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxxx.m4976).cross((InternalFunction) Compound.consFunc,Compound.nil),null,globals);
			}
			else if((range = MatchSecondRule(expr,PairFrame.nil,env,globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) range.getHead());
				// The second rule's result is the empty compound.
				return (Flowable)Compound.nil;
			}
			else 
				return (Flowable)Globals.FALSE;
		}

		/// <summary>
		/// Declared before MatchFirstRule, but Evaluate still calls MatchFirstRule first;
		/// declaration order has no effect.
		/// </summary>
		public Flowable MatchSecondRule(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;

		public Flowable MatchFirstRule(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;

	}
}
