/*
 * Static entry point that takes an environment; its empty body leaves that environment unchanged.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__jowplbujpot_norrerex
{
    public class PrimitiveRegistry {
        public static void initializeprimitives(Environment env) {
        }
    }
}
