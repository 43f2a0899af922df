/*
 * Rewrites a DirectDrawPalette setEntries call, given as an s-expression, into a
 * dx.DirectDrawPalette.setEntries form. apply matches its arguments against one pattern and passes
 * the resulting environment to z136597.
 */
using System;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser;

namespace Zenletia.JLCA.Maps
{
    public partial class com_ms_directX_DirectDrawPalette_setEntries : ClosureAtom
	{
		/// <summary>
		/// The environment given here goes to the base closure. apply also uses it as the scope for
		/// the pattern match.
		/// </summary>
		public com_ms_directX_DirectDrawPalette_setEntries(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
            : base(env)
        { }

        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,
            Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Environment m = null;

            // The pattern needs a receiver and four arguments, the first typed System.Int32. The
            // nested SUBST forms bind arg0 to arg4 to expr, eExpr, index, n and color2, the names
            // that the SIMPAT type list refers to.
            m = MUtils.mmpat(@"
          (-> (-> arg0 (setEntries (<: (System.Int32) arg1) arg2 arg3 arg4)) ?)

            什
              (SUBST (:color2 = :arg4) 
              (SUBST (:n = :arg3) 
              (SUBST (:index = :arg2) 
              (SUBST (:eExpr = :arg1) 
              (SUBST (:expr = :arg0) 
               (SIMPAT =ms.directX.DirectDrawPalette.setEntries 
                ((  :expr ':   #{MonoMap.Managed.IDirectDrawPalette})
                (  :eExpr ':   System.Int32)
                (  :index ':   :434313942 #{(java.lang.Integer) 0})
                (  :n     ':   :434313942 #{(java.lang.Integer) 8})
                (  :color2 ':  #{MonoMap.Managed.SurfaceFormat})
                )
                dx.DirectDrawPalette.setEntries(!0)
               )))))))

", args, env);

            // Both the match environment and globals go to z136597, and its result is returned
            // unchanged.
            return z136597(m, globals);
        }
    }
}
