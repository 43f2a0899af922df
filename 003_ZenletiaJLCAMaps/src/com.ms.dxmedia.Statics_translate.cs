/*
 * Matches argument expressions for a Kablok closure by binding list elements to named variables in
 * a frame, then checks each binding with a guard evaluated in the environment extended by that
 * frame. The entry methods check the functor or the arity, then hand each element to a binder
 * (m76770, z176765, m76774) and to its paired filter (m76772, z176767, m76776). Each filter runs
 * its guard (z176769, m76764, z176773) and keeps, drops or fans out the match. Multi-element
 * chains continue through GenericInternalFunction continuations tagged 6 to 10. z176761 builds a
 * result expression that looks up the three variables the binders set.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.primitives;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.Maps
{
	public partial class com_ms_dxmedia_Statics_translate : ClosureAtom
	{
		/// <summary>
		/// Accepts only a two-element list. It binds the first element under z166775 and the second
		/// under z166751, then returns the extended frame as the match. Any other length yields the
		/// empty stream, meaning no match: (a b) succeeds, while (a) or (a b c) fail.
		/// </summary>
		public Flowable m76780(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775, (Flowable)exp.car));
				// Advancing exp after the first binding is what makes the next car the list's
				// second element rather than the first again.
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// A null result from the functor check against z166783 means the expression doesn't fit
		/// and yields no solutions. Otherwise the cdr of the checked compound, its argument list,
		/// is matched element by element.
		/// </summary>
		public Flowable m76778(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166783);
			if (exp != null)
				return z176777(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds the head under m67124 and filters it with the m76764 guard, then flatmaps each
		/// surviving frame into continuation 10, which carries the remaining elements. A nil list
		/// returns the empty stream, so reaching the end of the list gives no solutions rather than
		/// a success.
		/// </summary>
		public Flowable z176777(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
				return KStream.theEmptyStream;
			return z176767(z176765(exp.car, cframe, env, globals),env,globals).flatmap(
			new GenericInternalFunction((DelayedCallInterface)this,10,exp.cdr, env, globals));
		}

		/// <summary>
		/// Same shape as z176777, but binds the head under z167125, filters with the z176769 guard
		/// and continues with tag 9.
		/// </summary>
		public Flowable z176763(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
				return KStream.theEmptyStream;
			return m76772(m76770(exp.car, cframe, env, globals),env,globals).flatmap(
			new GenericInternalFunction((DelayedCallInterface)this,9,exp.cdr, env, globals));
		}

		/// <summary>
		/// Guard for m67124. It applies the function bound to m66744 to a two-element list: that
		/// variable's value, and the result of applying z166745 to a one-element list holding the
		/// constant m67160. z176767 interprets the returned stream.
		/// </summary>
		public Flowable m76764(Environment env, Globals globals)
			=> (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals));
		
		/// <summary>
		/// Identical to m76764 except that the tested variable is z167125; m76772 uses it.
		/// </summary>
		public Flowable z176769(Environment env, Globals globals)
			=> (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals));

		/// <summary>
		/// The first two applications are forced to completion and their results discarded, so they
		/// only take effect and must happen before the returned expression is built.
		/// </summary>
		public Flowable z176761(Environment env, Globals globals)
		{
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66816).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166817).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z171483).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).forceAllSolutions();
			// Applies m66766 to two items. The first is three nested z166731 applications around
			// m66732 of z166821's result, adding m66822, then z166823, then m76762, innermost
			// first. The second is m66768 applied to z166795 of m67124, z167125 and m67126.
			return (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66766).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166821).apply((Compound)Compound.nil, (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m66822).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166823).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m76762).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66768).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil))), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals));
		}

		/// <summary>
		/// Accepts exactly one element; a nil list or a list with a nonempty tail fails with the
		/// empty stream. The single element is bound under m67126 and checked by the m76776 filter.
		/// </summary>
		public Flowable m76768(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return m76776(m76774(exp.car, cframe, env, globals), env, globals);
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Extends cframe with exp under z167125; the returned frame is the match result that
		/// m76772 consumes.
		/// </summary>
		public Flowable m76770(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, (Flowable)exp));
			return cframe;
		}

		/// <summary>
		/// Extends cframe with exp under m67124; z176767 consumes the result.
		/// </summary>
		public Flowable z176765(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, (Flowable)exp));
			return cframe;
		}

		/// <summary>
		/// Extends cframe with exp under m67126; m76776 consumes the result.
		/// </summary>
		public Flowable m76774(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126, (Flowable)exp));
			return cframe;
		}

		/// <summary>
		/// Guard for m67126, with the same shape as m76764.
		/// </summary>
		public Flowable z176773(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
			=> (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals));

		/// <summary>
		/// Filters a match with the z176773 guard. An empty match passes straight through as empty,
		/// so the guard never runs without a frame.
		/// </summary>
		public Flowable m76776(Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Flowable ret = null;
			// Adjoining the match frame lets the guard look up the variable just bound. The cast
			// relies on a non-empty match being the Frame that the binders return.
			ret = z176773(env.adjoin((Frame)matchresult), globals);
			// Empty guard output rejects the match. A singleton keeps the unchanged match unless
			// it is Globals.FALSE. Any other stream is flatmapped through continuation 8, which
			// receives matchresult. The inner else pairs with the FALSE test and the last else
			// with the singleton test.
			if (ret == KStream.theEmptyStream)
				ret = KStream.theEmptyStream;
			else if (ret.isSingletonStream())
                if (ret != Globals.FALSE)
					ret = matchresult;
				else
					ret = KStream.theEmptyStream;
			else
				ret = ret.flatmap(new GenericInternalFunction((DelayedCallInterface)this,8, matchresult));
			return ret;
		}

		/// <summary>
		/// Same filter as m76776, but runs the z176769 guard and continues with tag 7.
		/// </summary>
		public Flowable m76772(Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Flowable ret = null;
			ret = z176769(env.adjoin((Frame)matchresult), globals);
			if (ret == KStream.theEmptyStream)
				ret = KStream.theEmptyStream;
			else if (ret.isSingletonStream())
                if (ret != Globals.FALSE)
					ret = matchresult;
				else
					ret = KStream.theEmptyStream;
			else
				ret = ret.flatmap(new GenericInternalFunction((DelayedCallInterface)this,7, matchresult));
			return ret;
		}

		/// <summary>
		/// Same filter as m76776, but runs the m76764 guard and continues with tag 6.
		/// </summary>
		public Flowable z176767(Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Flowable ret = null;
			ret = m76764(env.adjoin((Frame)matchresult), globals);
			if (ret == KStream.theEmptyStream)
				ret = KStream.theEmptyStream;
			else if (ret.isSingletonStream())
                if (ret != Globals.FALSE)
					ret = matchresult;
				else
					ret = KStream.theEmptyStream;
			else
				ret = ret.flatmap(new GenericInternalFunction((DelayedCallInterface)this,6, matchresult));
			return ret;
		}
	}
}
