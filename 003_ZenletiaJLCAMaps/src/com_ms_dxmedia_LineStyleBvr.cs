/*
 * Evaluates a closure call by matching its arguments against a pattern, then trying cases on the
 * bound expression in order, returning Globals.FALSE when none yields a frame. Each case returns
 * either a frame or FStream.theEmptyStream, and a successful frame is adjoined to the environment
 * before the next step. The inner case accepts a compound whose head equals one of two atoms,
 * tried as interleaved alternatives, and binds the remaining list as a segment. The call method
 * resumes deferred continuations by label.
 */
namespace Zenletia.JLCA.Maps
{
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using IntlFcn = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using Forzable = Zenletia.Kablok.Runtime.evaluator.streams.Forzable;
	using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
	using Delay = Zenletia.Kablok.Runtime.utils.GenericPromise;
	using GRTforpairs = Zenletia.Kablok.Runtime.utils.GenericInternalFunction;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using FStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using PFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
	using MUtils = Zenletia.Kablok.Runtime.matcher.MUtils;
	using DelayedCallInterface = Zenletia.Kablok.Runtime.utils.DelayedCallInterface;
	using SegmentAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom;
	using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx;
	using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx;
	public class com_ms_dxmedia_LineStyleBvr:ClosureAtom
	{
		
		public com_ms_dxmedia_LineStyleBvr(Environment env):base(env)
		{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			// The arguments are matched against the z166705 pattern in the closure's own
			// environment, and the dispatcher reads that binding back.
			env = MUtils.mmpat(xxxx.z166705, args, this.env);
			return Dispatch_apply0_By4Cases_3(env, globals);
		}
		
		public Flowable Dispatch_apply0_By4Cases_3(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(xxxx.z166705).getHead();
			Flowable r = null;
			Frame cframe = PFrame.nil;
			// Each case helper here returns its frame argument unchanged, so the branch taken
			// depends only on whether PFrame.nil compares unequal to FStream.theEmptyStream. The
			// first success stops the search.
			if ((r = z_extendByExtEnv_apply_DefineSimpleForm_1_1(expr, PFrame.nil, env, globals)) != FStream.theEmptyStream)
			{
				env = env.adjoin((Frame) r.getHead());
				return Dispatch_envAdjoinRet_inOld_3_2(env, globals);
			}
			else if ((r = z_extendByExtEnv_apply_DefineSimpleForm_1_2(expr, PFrame.nil, env, globals)) != FStream.theEmptyStream)
			{
				env = env.adjoin((Frame) r.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		
		public Flowable z_extendByExtEnv_apply_DefineSimpleForm_1_2(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		public Flowable Dispatch_envAdjoinRet_inOld_3_2(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(xxxx.z166719).getHead();
			Flowable r = null;
			Frame cframe = PFrame.nil;
			// The first case needs the z166719 value to be a compound headed by one of two atoms;
			// otherwise the second case, which returns its frame unchanged, is tried.
			if ((r = Find_z_extendByExtEnv_apply_DefineSimpleForm_1__2_By2Cases_1(expr, cframe, env, globals)) != FStream.theEmptyStream)
			{
				env = env.adjoin((Frame) r.getHead());
				// The argument is the two-element list built by consing: the result of m66732
				// applied to the one-element list (z166733), then z169187.
				return env.lookupVariable(xxxx.z166731).apply(env.lookupVariable(xxxx.m66732).apply(((Sexp) xxxxx.z166733).cross((IntlFcn) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((IntlFcn) Compound.consFunc, ((Sexp) xxxxx.z169187).cross((IntlFcn) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals);
			}
			else if ((r = z_extendByExtEnv_envAdjoinRet_inOld_3_2_2(expr, PFrame.nil, env, globals)) != FStream.theEmptyStream)
			{
				env = env.adjoin((Frame) r.getHead());
				// This is the same call as in the first case, except that the list's second
				// element is z169189.
				return env.lookupVariable(xxxx.z166731).apply(env.lookupVariable(xxxx.m66732).apply(((Sexp) xxxxx.z166733).cross((IntlFcn) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((IntlFcn) Compound.consFunc, ((Sexp) xxxxx.z169189).cross((IntlFcn) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals);
			}
			else
				return Globals.FALSE;
		}
		
		public Flowable z_extendByExtEnv_envAdjoinRet_inOld_3_2_2(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		public Flowable Find_z_extendByExtEnv_apply_DefineSimpleForm_1__2_By2Cases_1(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null result from WfeHelper.wfeCheckExpression means no match; otherwise the
			// checked value is treated as a Compound.
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
				return Dispatch_z_extendByExtEnv_apply_DefineSimpleForm_1__2_1_nextCase(((Compound) exp), cframe, env, globals);
			else
				return FStream.theEmptyStream;
		}
		
		public Flowable Dispatch_z_extendByExtEnv_apply_DefineSimpleForm_1__2_1_nextCase(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable stringTail;
				stringTail = z_extendByExtEnv_apply_DefineSimpleForm_Body_1__2_1_Returnerdirfor169070(exp.car, cframe, env, globals);
				com_ms_dxmedia_LineStyleBvr thisRef = this;
				int label = 1;
				// Each frame produced for the head goes to call with label 1, which binds the tail
				// exp.cdr in that frame; flatmap joins the resulting streams.
				return stringTail.flatmap((IntlFcn) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((DelayedCallInterface) thisRef, label, new object[]{exp.cdr, env, globals}));
			}
			return FStream.theEmptyStream;
		}
		
		public Flowable z_extendByExtEnv_apply_DefineSimpleForm_Body_1_1__2_1(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return Dispatch_z_extendByExtEnv_apply_DefineSimpleForm_Body_1_1__2_1_nextCase0_5Cases_1(exp, exp, cframe, env, globals);
		}
		
		public Flowable Dispatch_z_extendByExtEnv_apply_DefineSimpleForm_Body_1_1__2_1_nextCase0_5Cases_1(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The whole list from exp to its nil end is bound as one segment under m66728.
			cframe = cframe.addBinding(new Binding(xxxx.m66728, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		public Flowable z_extendByExtEnv_apply_DefineSimpleForm_Body_1__2_1_Returnerdirfor169070(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame pntCframe = cframe;
			Flowable r = null;
			r = Always_apply_DefineSimpleForm_1__2_1_Body_1__2_1(exp, cframe, env, globals);
			Flowable first;
			first = r;
			com_ms_dxmedia_LineStyleBvr thisRef = this;
			int label = 0;
			// The first atom test's result is interleaved with a promise (label 0) for the second
			// test, which runs only when the stream is forced.
			return first.interleave((Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise((DelayedCallInterface) thisRef, label, new object[]{exp, pntCframe, env, globals}));
		}
		
		public Flowable Always_apply_DefineSimpleForm_1__2_1_Body_1__2_2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A typed expression also matches when its inner expression equals the atom.
			if (!(exp.equalp(xxxx.m66722)))
				if (!(exp.typedExpressionp() && exp.getExpression().equalp(xxxx.m66722)))
					return FStream.theEmptyStream;
			
			return cframe;
		}
		
		public Flowable Always_apply_DefineSimpleForm_1__2_1_Body_1__2_1(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(xxxx.z166721)))
				if (!(exp.typedExpressionp() && exp.getExpression().equalp(xxxx.z166721)))
					return FStream.theEmptyStream;
			
			return cframe;
		}
		
		public Flowable z_extendByExtEnv_apply_DefineSimpleForm_1_1(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		/// <summary>
		/// Label 0 reruns the second head test from the saved exp, frame, env and globals; label 1
		/// binds the tail using the incoming frame. Any other label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable temp_container = null;
			switch (label)
			{
				case 0: 
					temp_container = Always_apply_DefineSimpleForm_1__2_1_Body_1__2_2((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				case 1: 
					// The frame comes from arg, the value the flatmapped stream delivers, not from
					// the saved state.
					temp_container = z_extendByExtEnv_apply_DefineSimpleForm_Body_1_1__2_1((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
			}
			return temp_container;
		}
	}
}
