/*
 * Matches an expression whose functor is Lookups.z177913 against a series of argument matchers,
 * records matched values as frame bindings, filters candidate frames through guard conditions and
 * builds a result expression from the bindings. Results are Flowable streams, where
 * KStream.theEmptyStream means no match. Each step passes its surviving frames onward with flatmap
 * and a GenericInternalFunction built from this object, a numeric index and an object array
 * holding the remaining arguments, environment and globals, or the frame. A guard reads variables
 * through env adjoined with the candidate frame, so the binding method for a variable must run
 * before any guard that reads it.
 */
namespace Zenletia.JLCA.Maps
{
	using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using GenericInternalFunction = Zenletia.Kablok.Runtime.utils.GenericInternalFunction;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;
	using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
	using Lookups = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx;
	using Atoms = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx;
	public partial class com_ms_dxmedia_StaticsBase_bSpline:ClosureAtom
	{
		public Flowable z178159(Flowable matchresult, Environment env, Globals globals)
		{
			// An empty input means an earlier step already failed, so it passes straight through
			// and the guard is never evaluated.
			if (matchresult == KStream.theEmptyStream)
			return KStream.theEmptyStream;
			Flowable matchvalue = null;
			// The guard runs in env extended with the candidate frame, so its lookups can see the
			// bindings made during matching; the cast requires any non-empty matchresult to be a
			// Frame.
			if ((matchvalue = m78156(env.adjoin((Frame) matchresult), globals)) == KStream.theEmptyStream)
			{
				// A guard that yields no values rejects the frame.
				matchvalue = KStream.theEmptyStream;
			}
			else
			if (matchvalue.isSingletonStream())
			if (matchvalue != Globals.FALSE)
			matchvalue = matchresult;
			else
			matchvalue = KStream.theEmptyStream;
			else
			matchvalue = matchvalue.flatmap(new GenericInternalFunction(this, 87, new object[]{matchresult}));
			// The result is matchresult itself when the guard gives one non-FALSE value, the empty
			// stream when it gives FALSE or nothing, or, for several guard values, the stream from
			// flatmapping continuation 87 with matchresult captured.
			return matchvalue;
		}
		/// <summary>
		/// Argument lists are built with cross over Compound.consFunc ending in Compound.nil, so a
		/// two-item list (a b) is a.cross(consFunc, b.cross(consFunc, nil)); the m77880 function
		/// gets the z177887 value and a value that m77888 builds from z177889 applied to
		/// Atoms.m67160, together with Atoms.m392.
		/// </summary>
		public Flowable m78156(Environment env, Globals globals)
		{
			// The condition is built from the value bound to z177887 by z178157, so that
			// binding must already be in the frame.
			return env.lookupVariable(Lookups.m77880).apply(env.lookupVariable(Lookups.z177887).cross(Compound.consFunc, env.lookupVariable(Lookups.m77888).apply(env.lookupVariable(Lookups.z177889).apply(((Sexp) Atoms.m67160).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) Atoms.m392).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		/// <summary>
		/// Binds the matched argument exp to z177887 in the candidate frame and returns the
		/// extended frame as the result; the cast requires exp to also be a Flowable.
		/// </summary>
		public Flowable z178157(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Lookups.z177887, (Flowable) exp));
			return cframe;
		}
		/// <summary>
		/// Same guard pattern as z178159, but checks z178151 and continues through index 86.
		/// </summary>
		public Flowable m78154(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			return KStream.theEmptyStream;
			Flowable matchvalue = null;
			if ((matchvalue = z178151(env.adjoin((Frame) matchresult), globals)) == KStream.theEmptyStream)
			{
				matchvalue = KStream.theEmptyStream;
			}
			else
			if (matchvalue.isSingletonStream())
			if (matchvalue != Globals.FALSE)
			matchvalue = matchresult;
			else
			matchvalue = KStream.theEmptyStream;
			else
			matchvalue = matchvalue.flatmap(new GenericInternalFunction(this, 86, new object[]{matchresult}));
			return matchvalue;
		}
		/// <summary>
		/// Passing Compound.nil to z177881 calls it with an empty argument list.
		/// </summary>
		public Flowable z178151(Environment env, Globals globals)
		{
			// Checks the value bound to z177879 by m78152.
			return env.lookupVariable(Lookups.m77880).apply(env.lookupVariable(Lookups.z177879).cross(Compound.consFunc, env.lookupVariable(Lookups.z177881).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		/// <summary>
		/// Same as z178157, but binds z177879, the variable that the z178151 guard reads.
		/// </summary>
		public Flowable m78152(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Lookups.z177879, (Flowable) exp));
			return cframe;
		}
		public Flowable m78148(Environment env, Globals globals)
		{
			// These two applications are run to completion with forceAllSolutions only for their
			// effects, since their values are discarded before the result is built.
			env.lookupVariable(Lookups.z177845).apply(env.lookupVariable(Lookups.m77846).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(Lookups.z177915).apply(env.lookupVariable(Lookups.m77916).apply(env.lookupVariable(Lookups.m77856).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Builds the replacement expression from the bindings recorded during matching
			// (z177879, z177887, z177895, z177901, m77906), so it only
			// yields a useful result after every argument matcher has succeeded and bound its
			// variable.
			return env.lookupVariable(Lookups.z177917).apply(env.lookupVariable(Lookups.z177847).apply(env.lookupVariable(Lookups.z177847).apply(env.lookupVariable(Lookups.z177847).apply(env.lookupVariable(Lookups.m77848).apply(env.lookupVariable(Lookups.z177849).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) Atoms.m66822).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, ((Sexp) Atoms.z166823).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, ((Sexp) Atoms.z178149).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(Lookups.z177919).apply(env.lookupVariable(Lookups.m77916).apply(env.lookupVariable(Lookups.z177879).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(Lookups.m77916).apply(env.lookupVariable(Lookups.z177887).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(Lookups.m77916).apply(env.lookupVariable(Lookups.z177895).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(Lookups.m77916).apply(env.lookupVariable(Lookups.z177901).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(Lookups.m77916).apply(env.lookupVariable(Lookups.m77906).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		/// <summary>
		/// On a functor match, only the argument list (the cdr) goes on to m78146, so the functor
		/// itself is never bound.
		/// </summary>
		public Flowable z178147(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp matchvalue;
			// Only an expression whose functor matches z177913 goes on to argument matching;
			// anything else yields no solutions.
			if ((matchvalue = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) Lookups.z177913)) != null)
			return m78146(((Compound) matchvalue).cdr, cframe, env, globals);
			else
			return KStream.theEmptyStream;
		}
		public Flowable m78146(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Matches the first argument with z178121 and feeds each resulting frame to
			// continuation 85 with the remaining arguments; if the list is already empty, matching
			// yields no solutions.
			if (exp != Compound.nil)
			return z178121(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 85, new object[]{exp.cdr, env, globals}));
			else
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// This method and the next three share one shape: an inner method matches exp.car against
		/// cframe, an outer method takes that stream, and each surviving result continues on
		/// exp.cdr through its own continuation index.
		/// </summary>
		public Flowable z178119(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			return m78126(m78124(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 84, new object[]{exp.cdr, env, globals}));
			else
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same shape as z178119, using z178129 and then z178131, and continuing through index 83.
		/// </summary>
		public Flowable m78122(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			return z178131(z178129(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 83, new object[]{exp.cdr, env, globals}));
			else
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same shape, using m78134 and then m78136, and continuing through index 82.
		/// </summary>
		public Flowable z178127(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			return m78136(m78134(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 82, new object[]{exp.cdr, env, globals}));
			else
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same shape, using z178139 and then z178141, and continuing through index 81; an empty
		/// list again yields no solutions.
		/// </summary>
		public Flowable m78132(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			return z178141(z178139(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 81, new object[]{exp.cdr, env, globals}));
			else
			return KStream.theEmptyStream;
		}
	}
}
