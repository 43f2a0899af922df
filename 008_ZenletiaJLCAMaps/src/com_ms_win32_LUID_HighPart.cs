/*
 * Matches one input expression and builds a result from functions bound in the environment. apply
 * matches the argument list against m12756 in the environment captured at construction. m13770
 * then tries two matchers in order: m13772 accepts a compound that passes the z112777 functor
 * check and has exactly two arguments, and z113775 binds nothing. A match by the first matcher
 * runs z113773 with its bindings, a match by the second yields Compound.nil, and no match yields
 * Globals.FALSE.
 */
namespace Zenletia.JLCA.Maps
{
	using System;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	
	public class com_ms_win32_LUID_HighPart : ClosureAtom
	{
		public com_ms_win32_LUID_HighPart(Environment env) : base(env)
		{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment environment1 = null;
			
			environment1 = MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
			return m13770(environment1, globals);
		}
		public Flowable m13770(Environment env, Globals globals)
		{
			// Only the head of the value bound to m12756 is examined by the matchers below.
			Sexp sexp1 = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Flowable flowable1 = null;
			Frame frame1 = PairFrame.nil;
			
			// Each matcher returns a frame on success or KStream.theEmptyStream on failure, so
			// this comparison picks the branch. The first matcher's frame is adjoined so that
			// z113773 can look up z112773 in the environment.
			if ((flowable1 = m13772(sexp1, frame1, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)flowable1.getHead());
				return z113773(env, globals);
			}
			else if ((flowable1 = z113775(sexp1, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// Reached only when the first matcher fails. z113775 hands back the frame it was
				// given, so this branch runs whenever PairFrame.nil is not the empty stream.
				env = env.adjoin((Frame)flowable1.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		/// <summary>
		/// Checks nothing and adds no bindings; it returns cframe unchanged.
		/// </summary>
		public Flowable z113775(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable z113773(Environment env, Globals globals)
		{
			// Applies z112761 to a list made by consing z113763's value onto Compound.nil and
			// throws the result away. forceAllSolutions makes the whole result stream be produced
			// before the return value is built.
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z113763).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).forceAllSolutions();
			// Returns z112763 applied to two arguments: first z112779 applied to the z112773
			// binding, then the constant xxxxx.m13774. The list is consed right to left and ends
			// in Compound.nil.
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m13774.cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals);
		}
		public Flowable m13772(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null result means the z112777 check failed. Otherwise the returned expression is
			// cast to Compound and its cdr, the argument list, goes to z113771.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null)
				return z113771(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable z113771(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// For (f a b) the cdr is (a b), so z112773 is bound to a and m12774 to b. A list of
			// one or three arguments gets the empty stream instead.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			
			return KStream.theEmptyStream;
		}
	}
}
