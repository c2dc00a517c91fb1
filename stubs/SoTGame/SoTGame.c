/*
 * Stand-in of the game, for the server finder: a native executable named SoTGame (Mono lists
 * processes by their executable file) that holds UDP ports the way the game does.
 *   SoTGame [idle seconds] [menu seconds] [session ports] [menu copies]
 * First it holds no port (idle seconds, default 3); then a main-menu port, bound on IPv4 and IPv6
 * so netstat lists it twice (menu copies 1 lists it once); after menu seconds more (default 15)
 * it opens the session ports (default 1), each sending to a game server port in 30000-39999 on
 * this machine. It runs until it is killed.
 */
#include <arpa/inet.h>
#include <netinet/in.h>
#include <stdlib.h>
#include <string.h>
#include <sys/socket.h>
#include <unistd.h>

static int udp(int family)
{
    int s = socket(family, SOCK_DGRAM, 0), one = 1;
    if (family == AF_INET6) setsockopt(s, IPPROTO_IPV6, IPV6_V6ONLY, &one, sizeof one);
    return s;
}

int main(int argc, char **argv)
{
    int idle = argc > 1 ? atoi(argv[1]) : 3, menu = argc > 2 ? atoi(argv[2]) : 15;
    int sessions = argc > 3 ? atoi(argv[3]) : 1, copies = argc > 4 ? atoi(argv[4]) : 2;
    sleep(idle);

    struct sockaddr_in v4 = { .sin_family = AF_INET };
    socklen_t len = sizeof v4;
    int menu4 = udp(AF_INET);
    bind(menu4, (struct sockaddr *)&v4, sizeof v4);
    getsockname(menu4, (struct sockaddr *)&v4, &len);
    if (copies > 1) {
        struct sockaddr_in6 v6 = { .sin6_family = AF_INET6, .sin6_port = v4.sin_port, .sin6_addr = in6addr_any };
        bind(udp(AF_INET6), (struct sockaddr *)&v6, sizeof v6);
    }
    sleep(menu);

    struct sockaddr_in server = { .sin_family = AF_INET, .sin_addr.s_addr = htonl(INADDR_LOOPBACK) };
    int session[16];
    if (sessions > 16) sessions = 16;
    for (int i = 0; i < sessions; i++) {
        struct sockaddr_in any = { .sin_family = AF_INET };
        int s = udp(AF_INET);
        bind(s, (struct sockaddr *)&any, sizeof any);
        server.sin_port = htons(30000 + (getpid() + i) % 10000);
        connect(s, (struct sockaddr *)&server, sizeof server);
        session[i] = s;
    }
    for (;;) {
        for (int i = 0; i < sessions; i++) send(session[i], "sot", 3, 0);
        sleep(1);
    }
}
