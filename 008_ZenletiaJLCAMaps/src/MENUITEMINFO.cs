/*
 * Defines three closure atoms that run the same pattern-matching pipeline and differ only in the
 * constant placed last in their output. Each apply binds its arguments under m12756, and Evaluate
 * takes the head of that value and tries MatchField, which checks the functor and passes the
 * operands to BindOperands. On a match, the resulting frame is adjoined to the environment and
 * EmitTranslation builds the result from the first bound operand. Otherwise the fallback path
 * yields the empty compound or, failing that, FALSE. The only state involved is the environment
 * held by the base ClosureAtom and the environments derived from it.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
namespace Zenletia.JLCA.Maps
{
	
	
	
	
	
	/// <summary>
	/// EmitTranslation here ends its output with the constant z116983; the other two classes differ
	/// from this one only in that constant.
	/// </summary>
	public class com_ms_win32_MENUITEMINFO_hbmpChecked : ClosureAtom
	{
		public com_ms_win32_MENUITEMINFO_hbmpChecked(Environment env):base(env){}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			// The environment returned by mmpat is built on the captured this.env, and it is the
			// one Evaluate reads m12756 from.
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, this.env);
			return Evaluate(env, globals);
		}
		public Flowable Evaluate(Environment env, Globals globals)
		{
			// Only the first element of the bound value is matched, because getHead takes that
			// element.
			Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Flowable solution = null;
			Frame cframe = PairFrame.nil;
			// The match result is compared by reference against the shared empty-stream instance,
			// so a failing matcher must return exactly KStream.theEmptyStream.
			if((solution = this.MatchField(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Only the first solution's frame is used, and adjoining it before EmitTranslation
				// is what lets the lookups of z112773 there resolve to the matched operand.
				env = env.adjoin((Frame)solution.getHead());
				return this.EmitTranslation(env, globals);
			}
			else if((solution = this.MatchFallback(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)solution.getHead());
				// On the fallback path the frame is still adjoined, but the result is the empty
				// compound and no translation is emitted.
				return Compound.nil;
			}
			// FALSE is returned only when neither the field match nor the fallback produced a
			// non-empty result.
			return Globals.FALSE;
		}
		/// <summary>
		/// This performs no check and returns whatever frame it is given; Evaluate passes
		/// PairFrame.nil.
		/// </summary>
		public Flowable MatchFallback(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable EmitTranslation(Environment env, Globals globals)
		{
			// This call runs for its side effects. The function bound to z112761 is applied to a
			// list built from z116905's value, forceAllSolutions drives the lazy result to
			// completion, and the result is discarded.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z116905).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).forceAllSolutions();
			// The result is built inside out. The function bound to z112779 is applied to a list
			// holding the first matched operand, that result is consed onto a one-element list
			// holding the class's constant, and the resulting two-element list is passed to the
			// function bound to z112763.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z116983).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals);
		}
		public Flowable MatchField(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression yields null when exp does not carry the functor z112777;
			// otherwise the returned compound's cdr holds the operands.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null)
				return this.BindOperands(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable BindOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two operands are accepted. For (a b), a binds to z112773 and b to m12774 in
			// that order, while (a) or (a b c) yields the empty stream and sends Evaluate to the
			// fallback.
			if(exp.Length() == 2)
			{
				// Each addBinding result is reassigned to cframe so that both bindings end up in
				// the frame that is returned.
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// Runs the same pipeline as the class above; only the constant z116993 at the end of
	/// EmitTranslation's output differs.
	/// </summary>
	public class com_ms_win32_MENUITEMINFO_hbmpUnchecked : ClosureAtom
	{
		public com_ms_win32_MENUITEMINFO_hbmpUnchecked(Environment env):base(env){}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, this.env);
			return Evaluate(env, globals);
		}
		public Flowable Evaluate(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Flowable solution = null;
			Frame cframe = PairFrame.nil;
			// As in the first class, the comparison is by reference against the shared
			// empty-stream instance.
			if((solution = this.MatchField(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// The adjoined frame supplies the z112773 binding that EmitTranslation reads.
				env = env.adjoin((Frame)solution.getHead());
				return this.EmitTranslation(env, globals);
			}
			else if((solution = this.MatchFallback(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)solution.getHead());
				return Compound.nil;
			}
			return Globals.FALSE;
		}
		public Flowable MatchFallback(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable EmitTranslation(Environment env, Globals globals)
		{
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z116905).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).forceAllSolutions();
			// Here the trailing constant is z116993; the rest of the output is built the same way
			// as in the first class.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z116993).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals);
		}
		public Flowable MatchField(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null result from the functor check means the functor differs, and the method then
			// reports no match.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null)
				return this.BindOperands(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable BindOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The operand count must be exactly two, or no frame is produced.
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// Runs the same pipeline again; only the constant z117003 at the end of EmitTranslation's
	/// output differs.
	/// </summary>
	public class com_ms_win32_MENUITEMINFO_hSubMenu : ClosureAtom
	{
		public com_ms_win32_MENUITEMINFO_hSubMenu(Environment env):base(env){}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, this.env);
			return Evaluate(env, globals);
		}
		public Flowable Evaluate(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Flowable solution = null;
			Frame cframe = PairFrame.nil;
			// A non-empty result here is treated as a frame source, and only its head frame is
			// adjoined.
			if((solution = this.MatchField(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)solution.getHead());
				return this.EmitTranslation(env, globals);
			}
			else if((solution = this.MatchFallback(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)solution.getHead());
				return Compound.nil;
			}
			return Globals.FALSE;
		}
		public Flowable MatchFallback(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable EmitTranslation(Environment env, Globals globals)
		{
			// The side-effect call is forced to completion before the result is built, and its
			// value is ignored.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z116905).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).forceAllSolutions();
			// The trailing constant is z117003; the operand list and the function lookups match
			// the other two classes.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z117003).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals);
		}
		public Flowable MatchField(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Only the cdr after the functor is handed on, so the functor itself is never bound.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null)
				return this.BindOperands(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable BindOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// With two operands the first is bound to z112773 and the second to m12774; any other
			// count yields the empty stream.
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
	}
}
