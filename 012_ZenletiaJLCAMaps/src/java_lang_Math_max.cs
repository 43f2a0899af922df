namespace Zenletia.JLCA.Maps
{

using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;

    public partial class java_lang_Math_max : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
    /// <summary>
    /// Each instance keeps the environment it is given here; apply later matches arguments against
    /// the pattern inside that environment.
    /// </summary>
    public java_lang_Math_max(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) :
            base(env)
    { }

    /// <summary>
    /// The pattern binds the call's arguments to names in a new environment, and the replacement
    /// for the larger-of-two call is evaluated there, not in the caller's environment.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        // Build the Kenv binding the closure environment with the function formal parameters and their actual values
        // This process is defined by the pattern matcher.
        Zenletia.Kablok.Runtime.evaluator.environments.Environment kenv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.renvaVo.xxxx.m28982 , args , env);

        // Apply the K value return function with environment = kenv
        return m33222 (kenv, globals);
    }
}
}
