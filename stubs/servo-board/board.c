/*
 * Stand-in for the servo controller board (the board is a device and is not rebuilt):
 * a pseudo-terminal in place of the board's serial port. Every byte the program writes
 * is appended to the log and echoed back, so the receive area shows it. An echo that the
 * program is not reading is dropped once the terminal's buffer is full, as a serial line
 * would lose it, so a long write such as the EEPROM erase never stalls the program.
 *   board PORT-LINK LOG
 */
#define _GNU_SOURCE
#include <fcntl.h>
#include <poll.h>
#include <signal.h>
#include <stdio.h>
#include <stdlib.h>
#include <termios.h>
#include <unistd.h>

static const char *port_link;

static void stop(int signal_number)
{
    (void)signal_number;
    unlink(port_link);
    _exit(0);
}

int main(int argc, char **argv)
{
    char data[4096];
    struct termios raw;
    struct pollfd board;
    int master, slave, log;
    ssize_t count;

    if (argc != 3) {
        fprintf(stderr, "usage: board PORT-LINK LOG\n");
        return 2;
    }
    port_link = argv[1];
    master = posix_openpt(O_RDWR | O_NOCTTY);
    if (master < 0 || grantpt(master) != 0 || unlockpt(master) != 0) {
        perror("board: pseudo-terminal");
        return 1;
    }
    /* Held open, so that the board stays up while the program closes and reopens the port. */
    slave = open(ptsname(master), O_RDWR | O_NOCTTY);
    log = open(argv[2], O_WRONLY | O_CREAT | O_APPEND, 0644);
    unlink(port_link);
    if (slave < 0 || log < 0 || symlink(ptsname(master), port_link) != 0) {
        perror("board");
        return 1;
    }
    tcgetattr(slave, &raw);
    cfmakeraw(&raw);
    tcsetattr(slave, TCSANOW, &raw);
    signal(SIGTERM, stop);
    signal(SIGINT, stop);
    fcntl(master, F_SETFL, fcntl(master, F_GETFL) | O_NONBLOCK);
    board.fd = master;
    board.events = POLLIN;
    while (poll(&board, 1, -1) >= 0) {
        count = read(master, data, sizeof data);
        if (count > 0) {
            if (write(log, data, count) != count)
                perror("board: log");
            if (write(master, data, count) < 0) {
                /* The program is not reading: the echo is lost. */
            }
        }
    }
    return 0;
}
