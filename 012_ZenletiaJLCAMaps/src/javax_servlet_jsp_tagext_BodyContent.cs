/*
 * Implements a callable closure. apply matches its arguments against the pattern named z181487 in
 * the captured environment, and z181489 then takes the head of that binding and picks a branch.
 * When m81490 yields a frame, its head is adjoined to the environment and z181491 makes six
 * effect-only calls to m81492 in a fixed order, then returns the result of z181499. When only
 * z181501 yields a frame, the result is Compound.nil; otherwise it is Globals.FALSE. Neither
 * branch helper inspects the expression; each returns the frame it receives.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System;

namespace Zenletia.JLCA.Maps
{
	
	public class javax_servlet_jsp_tagext_BodyContent : ClosureAtom
	{
		public Flowable z181489(Environment env, Globals globals)
		{
			// Only the head of the value bound to z181487 is examined; any further elements of
			// that binding are ignored by the branches below.
			Sexp cls = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu_ktq_ubhfyu00_nmtq.xxxx.z181487).getHead();
			Flowable zx;
			// m81490 returns cframe unchanged, so this test succeeds whenever PairFrame.nil is not
			// KStream.theEmptyStream; the else-if branch is reached only if it is.
			if ((zx = m81490(cls,PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// Adjoining before the call lets z181491 look up any names the matched frame
				// contributes, on top of those bound by apply.
				env = env.adjoin(zx.getHead());
				return z181491(env, globals);
			}
			else if ((zx = z181501(cls,PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(zx.getHead());
				// The adjoined environment is not used on this path; the caller just receives an
				// empty list.
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			// Reached only when both matchers return the empty stream, telling the caller that no
			// case applied.
			return Globals.FALSE;
		}
		/// <summary>
		/// Catch-all matcher: ignores expr and succeeds with the frame it was given.
		/// </summary>
		public Flowable z181501(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// Runs the six m81492 calls for their effects only. forceAllSolutions drains each returned
		/// stream before the next call starts, and the results are discarded, so reordering these
		/// calls changes the order of those effects.
		/// </summary>
		public Flowable z181491(Environment env, Globals globals)
		{
			// Each call passes a two-element list built with consFunc: the value of one looked-up
			// variable followed by m984, for example (value-of-z181493 m984).
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu_ktq_ubhfyu00_nmtq.xxxx.m81492)
				.apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu_ktq_ubhfyu00_nmtq.xxxx.z181493)
				.cross((InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu_ktq_ubhfyu00_nmtq.xxxxx.m984
				.cross((InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu_ktq_ubhfyu00_nmtq.xxxx.m81492)
				.apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu_ktq_ubhfyu00_nmtq.xxxx.m81494)
				.cross((InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu_ktq_ubhfyu00_nmtq.xxxxx.m984
				.cross((InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu_ktq_ubhfyu00_nmtq.xxxx.m81492)
				.apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu_ktq_ubhfyu00_nmtq.xxxx.z181495)
				.cross((InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu_ktq_ubhfyu00_nmtq.xxxxx.m984
				.cross((InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu_ktq_ubhfyu00_nmtq.xxxx.m81492)
			    .apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu_ktq_ubhfyu00_nmtq.xxxx.m81496)
			    .cross((InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu_ktq_ubhfyu00_nmtq.xxxxx.m984
			    .cross((InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu_ktq_ubhfyu00_nmtq.xxxx.m81492)
				.apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu_ktq_ubhfyu00_nmtq.xxxx.z181497)
				.cross((InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu_ktq_ubhfyu00_nmtq.xxxxx.m984
					.cross((InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu_ktq_ubhfyu00_nmtq.xxxx.m81492)
				.apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu_ktq_ubhfyu00_nmtq.xxxx.m81498)
				.cross((InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu_ktq_ubhfyu00_nmtq.xxxxx.m984
				.cross((InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
			// Only this last call's result is returned: z181499 applied to the one-element list
			// (m81500). Unlike the calls above, it is not forced here.
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu_ktq_ubhfyu00_nmtq.xxxx.z181499)
				.apply(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu_ktq_ubhfyu00_nmtq.xxxxx.m81500
				.cross((InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		/// <summary>
		/// Same shape as z181501: matches anything by returning cframe unchanged.
		/// </summary>
		public Flowable m81490(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
          Environment env;
          // Binds the incoming args to the z181487 pattern on top of the environment captured at
          // construction; z181489 reads that binding.
          env=MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu_ktq_ubhfyu00_nmtq.xxxx.z181487,args,this.env);
          return this.z181489(env,globals);
        }
        /// <summary>
        /// The environment passed here becomes this.env, which apply extends on every call.
        /// </summary>
        public javax_servlet_jsp_tagext_BodyContent(Environment env) : base(env) {
        }
    }
}
