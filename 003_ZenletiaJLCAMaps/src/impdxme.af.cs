/*
 * A closure that matches its argument against pattern z166705 and then rewrites the matched
 * expression through ordered pattern cases. In each case the first non-empty match stream wins,
 * and the first frame of that stream is adjoined to the environment. A matcher returns a Frame
 * holding its bindings, or the KStream.theEmptyStream instance on failure, and the two are told
 * apart by reference. The inner case tests a non-empty list whose car equals z166721 or m66722,
 * trying both alternatives interleaved, and binds the rest of the list to m66728. The lazy and
 * flatmapped steps are packed as GenericPromise and GenericInternalFunction objects, which hold
 * their arguments in an object array and call back into call with a label.
 */
namespace Zenletia.JLCA.Maps
{
	/// <summary>
	/// Instances are bound to an environment when they are constructed. apply is the entry point,
	/// and call is the callback target for the deferred matching steps.
	/// </summary>
	public class com_ms_dxmedia_Path2Bvr:
		Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// The captured environment goes to ClosureAtom and is read back as base.env when apply
		/// matches its arguments.
		/// </summary>
		public com_ms_dxmedia_Path2Bvr(Zenletia.Kablok.Runtime.evaluator.environments.Environment 
			env) : base(env)
		{
		}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			// mmpat matches the call's argument compound against pattern z166705 in the closure's
			// own environment and returns the extended environment, which z170037 reads the
			// matched value from.
			env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705, 
				args, base.env);
			return z170037(env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z170037(
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the head of the value bound to z166705 is taken as the expression the cases
			// below inspect.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = 
				env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.
				xxxx.z166705).getHead();
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = 
				Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstream = null;
			// First case: m70038 returns the frame it was given. The test compares references
			// against the shared empty-stream instance, so only that exact object counts as
			// failure.
			if ((object)(kstream = m70038(expr, 
				Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != (object)
				Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) 
			{
				// Only the first frame of the match stream is used. Adjoining it makes its
				// bindings visible to later lookups in env.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.
					Frame)(object)kstream.getHead());
				return m70040(env, globals);
			}
			else if ((object)(kstream = m70052(expr, 
				Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != (object)
				Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) 
			{
				// Second case: m70052 also returns its frame unchanged. On success the result is
				// the empty compound rather than a rewritten expression.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.
					Frame)(object)kstream.getHead());
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		/// <summary>
		/// Matcher that accepts any expression and adds no bindings; the incoming frame is its
		/// result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m70052(
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// Second-level rewrite: reads the value bound to z166719 and tries two cases in order.
		/// Both cases build the same call shape and differ only in the constant z170049 or z170051
		/// placed in the argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m70040(
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the head of the value bound to z166719 is inspected.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = 
				env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166719).getHead();
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = 
				Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cmap = null;
			// First case requires expr to be a list headed by z166721 or m66722. On success,
			// m66728 is bound to the rest of the list.
			if ((object)(cmap = m70048(expr, cframe, env, globals)) != (object)
				Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) 
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)
					(object)cmap.getHead());
				// The function bound to m66732 is applied to an argument built with cross and
				// Compound.consFunc from z166733 and Compound.nil. That result is crossed with a
				// similar list holding z170049 and passed to the function bound to z166731. Both
				// functions are looked up after adjoining, so the match frame's bindings are in
				// scope.
				return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(
					env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(
					((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
					Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166733).cross(
					(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
					(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null,
					globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
					((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
					Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z170049).cross(
					(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
					(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null,
					globals);
				
			}
			else if ((object)(cmap = m70050(expr, 
				Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) !=
				(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) 
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)
					(object)cmap.getHead());
				// Fallback case, tried only when the head test above fails. It uses the same
				// construction with z170051 in place of z170049.
				return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(
					env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(
					((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
					Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166733).cross(
					(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
					(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null,
					globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
					((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
					Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z170051).cross(
					(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
					(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null,
					globals);
				
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		/// <summary>
		/// Matcher that accepts any expression and returns its frame unchanged, adding no bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m70050(
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// Entry to the list pattern: wfeCheckExpression yields the expression to match, or null. A
		/// null result fails with the empty stream, and a non-null result is cast to Compound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m70048(
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (
				(object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) !=
				null) 
			{
				return z170047(
					(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, cframe, env,
					globals);
				
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches a non-empty list. The car is tested with m70042, and each frame that test yields
		/// goes with the cdr to call label 1, which binds the cdr. An empty list (Compound.nil)
		/// fails at once.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z170047(
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
			{
				// flatmap gives each successful car frame its own continuation. The state array
				// order (cdr, env, globals) must agree with how call unpacks label 1.
				return m70042(exp.car, cframe, env, globals).flatmap(
					(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(
					this, 1, new object[]{exp.cdr, env, globals}));
				
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Continuation for the list tail: the frame from the car match arrives here, and the whole
		/// remaining list is passed on as the segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z170041(
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return m70046(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds m66728 to a SegmentAtom over exp ending at Compound.nil, so the segment covers the
		/// whole rest of the list. For the list z166721 a b, the frame gains m66728 bound to the
		/// segment a b.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m70046(
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.
				Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66728,
				new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			// The extended frame is returned directly as the Flowable result.
			return cframe;
		}
		/// <summary>
		/// Head test with two alternatives. The z166721 test runs now, while the m66722 test is
		/// wrapped in a promise that interleave can force later, so frames from both alternatives
		/// are merged into one stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m70042(
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// cframe2 keeps the incoming frame for the deferred alternative, so both tests start
			// from the same bindings.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe2 = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstream = null;
			kstream = m70044(exp, cframe, env, globals);
			return kstream.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)
				new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, new object[]{
				exp, cframe2, env, globals}));
			
		}
		/// <summary>
		/// Accepts exp if it equals m66722, or if it is a typed expression whose inner expression
		/// equals m66722; otherwise fails with the empty stream. On success the frame passes
		/// through unchanged, so the head adds no bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z170045(
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp(
				Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66722))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(
					Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66722))
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return cframe;
		}
		/// <summary>
		/// Same test as z170045 but against z166721. The typed-expression check lets an annotated
		/// head still match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m70044(
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp(
				Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166721))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(
					Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166721))
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return cframe;
		}
		/// <summary>
		/// Matcher that returns the given frame as is, with no bindings added.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m70038(
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// Dispatch for the deferred steps created above. The label picks the target method, and
		/// state holds the captured arguments in the order they were packed. A label other than 0
		/// or 1 leaves the result null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(
			int label,
			object[] state,
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable __ret = null;
			switch(label)
			{
				// Label 0 comes from the GenericPromise in m70042. arg is not used, and the frame
				// is the one saved in state[1].
				case 0: 
					__ret = z170045((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], 
						(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], 
						(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], 
						(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
					
					break;
				
				// Label 1 comes from the flatmap in z170047. arg is the frame produced by the car
				// match and is cast to Frame.
				case 1: 
					__ret = z170041(
						(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], 
						(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, 
						(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], 
						(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					
					break;
				
			}
			return __ret;
		}
	}
}
