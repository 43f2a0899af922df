/*
 * A closure atom built over an environment; applying it passes the call's arguments, the
 * JavaIoPatterns requires pattern and its captured environment to MUtils.mmpat, then hands the
 * environment that returns, with the globals, to UNFOLD for the result.
 */
using System;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.JLCA.Maps
{
    public partial class java_io_PrintWriter_print : ClosureAtom
    {
        /// <summary>
        /// The environment given here reaches the base class, and apply later reads this.env for
        /// matching.
        /// </summary>
        public java_io_PrintWriter_print(Environment env) :
            base(env)
        {
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env = null;
			env = MUtils.mmpat(JavaIoPatterns.Patterns.requires,args,this.env);
            return UNFOLD(env,globals);
        }
    }
}
